/*
 * Scrolls an object toward the viewer at the car's speed and returns it to its start pose once z
 * reaches minus_m_z, keeping how far it went past the bound. A collision can destroy the other
 * object, this one, or both.
 */
using UnityEngine;

[System.Serializable]
public class GameStaticAnim : MonoBehaviour {
	public GameObject explosion;
	public bool destroyThis;
	public bool destroyOther;
	
	public float m_x;
	public float m_y;
	public float m_z;
	public float minus_m_z;
	
	private GameObject ship;
	
	private Vector3 startPos;
	private Quaternion startRot;
	private float s_y;
	private ContactPoint contact;
	private GameObject thisExplosion;
	private CarDataScript carData;
	
	public void Start () {
		s_y = gameObject.transform.position.y;
		startPos = transform.position;
		startRot = transform.rotation;
		carData = (CarDataScript) FindObjectOfType(typeof(CarDataScript));
	}
	
	public void resetEverything () {
		// The overshoot is applied even when minus_m_z is zero: at z -3 with a bound of -2, the
		// object lands at its start z minus 1.
		float overshoot = gameObject.transform.position.z - minus_m_z;
		transform.position = startPos;
		transform.rotation = startRot;
		Vector3 position = gameObject.transform.position;
		position.z += overshoot;
		gameObject.transform.position = position;
	}
	
	public void FixedUpdate () {
		Vector3 position = gameObject.transform.position;
		position.z -= carData.GetActualSpeed();
		gameObject.transform.position = position;
		
		if (gameObject.transform.position.z <= minus_m_z)	resetEverything();
	}
	
	public void OnCollisionEnter (Collision collision) {
		
		if (destroyOther && collision.gameObject != null) Destroy(collision.gameObject);
		if (destroyThis) Destroy(gameObject);
	}
}
