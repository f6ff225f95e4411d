/*
 * Plays a horn when the object named "Player" enters the trigger, and shows this object's renderer
 * during any trigger contact, hiding it on any exit.
 */
using UnityEngine;

[System.Serializable]
public class GameHorn : MonoBehaviour {
	public AudioClip CarHorn;
	
	public void OnTriggerEnter (Collider other) {
		if (other.gameObject.name == "Player") audio.PlayOneShot(CarHorn);
		gameObject.renderer.enabled = true;
	}
	
	public void OnTriggerExit (Collider other) {
		gameObject.renderer.enabled = false;
	}
}
