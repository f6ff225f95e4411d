/*
 * On collision with the object named "Player", waits 0.3 seconds and then switches from the main
 * and dash cameras to the game-over camera. It shows and enables the end-screen texts, destroys
 * the object named CarData, saves the gold total and destroys the player. Each Find must locate
 * its object, or the following member access throws and the steps after it do not run.
 */
using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class GameOverPerformer : MonoBehaviour {
	private GameObject ship;
	private GoldScript gold;
	
	public System.Collections.IEnumerator OnCollisionEnter (Collision collision) {
		if (collision.gameObject.name == "Player") {
			yield return new WaitForSeconds (0.3f);
			
			ship = GameObject.Find("CameraMain");
			ship.camera.enabled = false;
			
			ship = GameObject.Find("CameraDash");
			ship.camera.enabled = false;
			
			ship = GameObject.Find("CameraOver");
			ship.camera.enabled = true;
			
			ship = GameObject.Find("TextOver");
			ship.renderer.enabled = true;
			
			ship = GameObject.Find("TextMenu");
			ship.renderer.enabled = true;
			ship.collider.enabled = true;
			
			ship = GameObject.Find("CarData");
			Destroy(ship);
			
			ship = GameObject.Find("TextRestart");
			ship.renderer.enabled = true;
			ship.collider.enabled = true;
			
			gold = (GoldScript) FindObjectOfType(typeof(GoldScript));
			gold.SaveGoldToPref();
			
			if (collision.gameObject != null) {
				Destroy(collision.gameObject);
			}
		}
	}
}
