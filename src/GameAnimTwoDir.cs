/*
 * Moves an object toward the viewer each physics step by the car's current speed plus its own
 * forceZ, can drift it sideways, and snaps it back to its start pose when it passes any configured
 * bound. A bound field set to zero turns that bound off. On collision it plays a crash sound, can
 * spawn a short-lived explosion, waits, resets, and can then destroy either object.
 */
using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class GameAnimTwoDir : MonoBehaviour {
	public GameObject explosion;
	public bool destroyThis;
	public bool destroyOther;
	public AudioClip so_crash;
	
	public bool explosion_perform;
	
	public float seconds_to_wait = 0.2f;
	public float startPoint;
	public float forceX;
	public float forceZ;
	
	public float m_z;
	public float minus_m_y;
	public float minus_m_z;
	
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
		// The overshoot is read before the reset, so how far the object went past minus_m_z
		// carries over: at z 12 with minus_m_z 10, it lands at its start z plus 2.
		float overshoot = gameObject.transform.position.z - minus_m_z;
		transform.position = startPos;
		transform.rotation = startRot;
		if (minus_m_z != 0) {
			Vector3 position = gameObject.transform.position;
			position.z += overshoot;
			gameObject.transform.position = position;
		}
	}
	
	public void FixedUpdate () {
		Vector3 position = gameObject.transform.position;
		position.z -= carData.GetActualSpeed()+forceZ;
		gameObject.transform.position = position;
		
		// With startPoint 0 the sideways drift runs from the first step; otherwise it starts only
		// once z has dropped below startPoint.
		if (gameObject.transform.position.z < startPoint || startPoint == 0) {
			position = gameObject.transform.position;
			position.x += forceX;
			gameObject.transform.position = position;
		}
		
		if (gameObject.transform.position.z <= m_z && m_z != 0) resetEverything();
		if (gameObject.transform.position.y >= minus_m_y && minus_m_y != 0) resetEverything();
		if (gameObject.transform.position.z >= minus_m_z && minus_m_z != 0) resetEverything();		
	}
	
	public System.Collections.IEnumerator OnCollisionEnter (Collision collision) {
		audio.PlayOneShot(so_crash);
		if (explosion_perform) {
			contact = collision.contacts[0];
			// The explosion is placed 5 units out along the contact normal and removed after 2
			// seconds.
			thisExplosion = (GameObject)(Instantiate(explosion, contact.point + (contact.normal*5), Quaternion.identity));
			Destroy(thisExplosion, 2);
		}
		
		// When seconds_to_wait is 0 there is no wait and no reset, and the destroy checks below
		// run in the same frame.
		if (seconds_to_wait != 0) {
			yield return new WaitForSeconds (seconds_to_wait);
			resetEverything();
		}
		
		if (destroyOther && collision.gameObject != null) Destroy(collision.gameObject);
		if (destroyThis) Destroy(gameObject);
	}
}
