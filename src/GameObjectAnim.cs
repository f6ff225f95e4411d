/*
 * Moves an object along z by car speed minus force until it collides, then only by car speed with
 * gravity turned on so physics takes over its fall. It resets when z reaches minus_m_z. Collision
 * state, gravity and velocities are cleared only when CanCollide is set; otherwise only the pose
 * is restored.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent (typeof(AudioSource))]
public class GameObjectAnim : MonoBehaviour {
	public bool destroyThis;
	public bool destroyOther;
	public float force;
	public float minus_m_z;
	public bool CanCollide = true;
	
	private Vector3 startPos;
	private Quaternion startRot;
	private bool collided;
	
	private CarDataScript carData;
	
	public void Start () {
		startPos = transform.position;
		startRot = transform.rotation;
		
		carData = (CarDataScript) FindObjectOfType(typeof(CarDataScript));
	}
	
	public void resetEverything () {
		if (CanCollide) {
			collided = false;
			gameObject.rigidbody.useGravity = false;
			gameObject.rigidbody.velocity = Vector3.zero;
			gameObject.rigidbody.angularVelocity = Vector3.zero;
		}
		transform.position = startPos;
		transform.rotation = startRot;
	}
	
	public void FixedUpdate () {
		if (!collided) {
			Vector3 position = gameObject.transform.position;
			// With speed 1 and force 0.4 the object moves 0.6 per step toward negative z.
			position.z -= carData.GetActualSpeed()-force;
			gameObject.transform.position = position;
		}
		else {
			Vector3 position = gameObject.transform.position;
			position.z -= carData.GetActualSpeed();
			gameObject.transform.position = position;
		}
		
		if (gameObject.transform.position.z >= minus_m_z) resetEverything();
	}
	
	public void OnCollisionEnter (Collision collision) {
		
		collided = true;
		collider.attachedRigidbody.useGravity = true;
		
		// A collision at z 450 or less resets right away, undoing the gravity just enabled when
		// CanCollide is set.
		if (gameObject.transform.position.z <= 450)	resetEverything();
	}
	
	public void OnCollisionExit (Collision collision) {
		if (destroyOther) Destroy(collision.gameObject);
		if (destroyThis) Destroy(gameObject);
	}
}
