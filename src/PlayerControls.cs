/*
 * Drives the player car. Start keeps only the selected car, shifts the follow point and sets hit
 * points for it, and in timed mode starts the end timer. FixedUpdate turns device tilt into a
 * clamped yaw and sideways movement at the speed CarDataScript reports, then hands the yaw back to
 * it. In survival mode hits count down act_life and a hit at zero shows the game-over screen; in
 * timed mode hits on cars earn gold.
 */
using UnityEngine;
using System.Collections;

[RequireComponent (typeof(AudioSource))]
[System.Serializable]
public class PlayerControls : MonoBehaviour
{
	public float turnSpeed = 5;
	public int levelLimit = 10;
	public float sensitivity = 10;
	public AudioClip soundOfCrash;
	private Vector3 euler = Vector3.zero;
	private int life = 1;
	private int act_life;
	private GameObject ship;
	private GameObject carModel;
	private int i;
	private int pr_sel_car;
	private GoldScript gold;
	private CarDataScript carData;
	private int pr_game_mode = 1;
	private Vector3 accelerator;
	
	public virtual void  Start ()
	{
		// An absent key reads as 0, which selects timed mode; a value other than 0 or 1 skips both
		// the timer and the life count but still pays gold for cars.
		pr_game_mode = PlayerPrefs.GetInt("pr_game_mode");
		if (pr_game_mode == 0)
		{
			ship = GameObject.Find("StartInfo");
			((TextMesh)ship.GetComponent(typeof(TextMesh))).text = "DESTROY AS MANY CARS AS POSSIBLE IN 2 MINUTES!";
			ship = GameObject.Find("Gold");
			Destroy(ship);
			StartCoroutine("RampageOn");
		}
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		pr_sel_car = PlayerPrefs.GetInt("pr_sel_car");
		// All nine cars sit in the scene and all but the selected one are destroyed, so a
		// selection of 0 removes every one.
		for(i=1; i <= 9; i++)
		{
			if (i != pr_sel_car)
			{
				ship = GameObject.Find("car_0" + i);
				Destroy(ship);
			}
		}
		carModel = GameObject.Find("car_0" + pr_sel_car + "_body");
		var wZ = 0.0f;
		var wY = 0.0f;
		var wX = 0.0f;
		// An index outside 1 to 9 keeps zero offsets and the default life of 1.
		switch(pr_sel_car)
		{
			case 1:
				wX = -0.12f;
				wY = 1.15f;
				wZ = -0.02f;
				life = 1;
				break;
			case 2:
				wX = -0.42f;
				wY = 1.37f;
				wZ = 0.22f;
				life = 2;
				break;
			case 3:
				wX = -0.17f;
				wY = 1.39f;
				wZ = 0.45f;
				life = 2;
				break;
			case 4:
				wX = -0.29f;
				wY = 1.44f;
				wZ = 1.35f;
				life = 2;
				break;
			case 5:
				wX = -0.11f;
				wY = 1.6f;
				wZ = -0.37f;
				life = 3;
				break;
			case 6:
				wX = -0.18f;
				wY = 1.36f;
				life = 3;
				break;
			case 7:
				wX = -0.18f;
				wY = 1.05f;
				life = 4;
				break;
			case 8:
				wX = -0.18f;
				wY = 0.83f;
				life = 3;
				break;
			case 9:
				wX = -0.13f;
				wY = 0.97f;
				wZ = 0.33f;
				life = 5;
				break;
		}
		act_life = life;
		ship = GameObject.Find("PlayerFollow");
		
		var x = ship.transform.position.x + wX;
		var v3 = ship.transform.position; 
		v3.x = x; 
		ship.transform.position = v3;
		x = ship.transform.position.y + wY;
		v3 = ship.transform.position; 
		v3.y = x; 
		ship.transform.position = v3; 
		x = ship.transform.position.z + wZ;
		v3 = ship.transform.position; 
		v3.z = x; 
		ship.transform.position = v3; 
		
		gold = (GoldScript)FindObjectOfType(typeof(GoldScript));
		carData = (CarDataScript)FindObjectOfType(typeof(CarDataScript));
	}
	
	public virtual void  FixedUpdate ()
	{
		// Keeps the car within 2 units of z = 0 by stepping 0.15 back per fixed step; past the
		// rear edge its velocity is also zeroed.
		if (gameObject.transform.position.z < -2){
			var x = gameObject.transform.position.z +0.15f;
			var v3 = gameObject.transform.position;
			v3.z = x;
			gameObject.transform.position = v3;
			rigidbody.velocity = Vector3.zero;
		}
		if (gameObject.transform.position.z > 2){
			var x = gameObject.transform.position.z -0.15f;
			var v3 = gameObject.transform.position;
			v3.z = x;
			gameObject.transform.position = v3;
		}
		if (Time.timeSinceLevelLoad > 3)
		{          
			accelerator = Input.acceleration;
			// With turnSpeed 5, a tilt of 0.3 adds 0.5 degrees of yaw per step, so a held tilt
			// keeps turning until the ±30 clamp.
			euler.y += accelerator.x / 3 * turnSpeed;

			if (euler.y > 30) { euler.y = 30; }
			if (euler.y < -30) { euler.y = -30; }
			
			// The sign of the yaw picks the sideways direction; movement stops at ±levelLimit, and
			// any overshoot is pulled back 0.05 per step below.
			if (gameObject.transform.position.x > -levelLimit && euler.y < 0)
			{
				var x = gameObject.transform.position.x - carData.GetActualSpeedSide();
				var v3 = gameObject.transform.position; 
				v3.x = x; 
				gameObject.transform.position = v3;
			}
			else if (gameObject.transform.position.x < levelLimit && euler.y > 0)
			{
				var x = gameObject.transform.position.x + carData.GetActualSpeedSide();
				var v3 = gameObject.transform.position; 
				v3.x = x; 
				gameObject.transform.position = v3;
			}
			
			if (gameObject.transform.position.x > levelLimit)
			{
				var x = gameObject.transform.position.x - 0.05f;
				var v3 = gameObject.transform.position; 
				v3.x = x; 
				gameObject.transform.position = v3;
			}
			if (gameObject.transform.position.x < -levelLimit)
			{
				var x = gameObject.transform.position.x + 0.05f;
				var v3 = gameObject.transform.position; 
				v3.x = x; 
				gameObject.transform.position = v3;
			}
			
			Quaternion rotation = Quaternion.Euler(euler);
			// Lerp clamps its fraction to 1, so with sensitivity 10 the rotation is set to the
			// target at once.
			transform.rotation = Quaternion.Lerp(transform.rotation, rotation, sensitivity);
			
			carData.SetPlayerRotation(euler.y);
		}
	}
	
	public virtual void  OnCollisionEnter (Collision collision)
	{
		if (collision.gameObject.name != "Road" && pr_game_mode == 1) {
			audio.PlayOneShot(soundOfCrash);
			// act_life is lowered only on exit, so this sees the count from before the current
			// hit; with life 5, life/2 is 2, and the smoke and light removal begins once act_life
			// is 2 or less.
			if (act_life <= life/2)
			{
				ship = GameObject.Find("PlayerDesSmoke");
				ship.particleSystem.startSize = 4;
				ship = GameObject.Find("PlayerLightsFlareBA");
				Destroy(ship);
				ship = GameObject.Find("PlayerLightsFlareFR");
				Destroy(ship);
				ship = GameObject.Find("ButtonLightsM");
				Destroy(ship);
				ship = GameObject.Find("ButtonLightsD");
				Destroy(ship);
				ship = GameObject.Find("lights");
				Destroy(ship);
			}
		}
	}
	
	public virtual IEnumerator RampageOn ()
	{
	    yield return new WaitForSeconds (116);
		// Destroy takes effect at the end of the frame, so the rest of this method still runs.
		Destroy(gameObject);
		ship = GameObject.Find("CameraMain");
		ship.camera.enabled = false;
		ship = GameObject.Find("CameraDash");
		ship.camera.enabled = false;
		ship = GameObject.Find("ButtonAccelerate");
		Destroy(ship);
		ship = GameObject.Find("ButtonBrake");
		Destroy(ship);
		ship = GameObject.Find("CameraOver");
		ship.camera.enabled = true;
		ship = GameObject.Find("TextOver");
		ship.renderer.enabled = true;
		ship = GameObject.Find("TextMenu");
		ship.renderer.enabled = true;
		ship.collider.enabled = true;
		ship = GameObject.Find("TextRestart");
		ship.renderer.enabled = true;
		ship.collider.enabled = true;
		gold.SaveGoldToPref();
	}
	
	public virtual IEnumerator OnCollisionExit (Collision collision)
	{
		if (collision.gameObject.name != "Road") {
			audio.PlayOneShot(soundOfCrash);
			if(pr_game_mode == 1)
			{
				// A car with life N survives N hits and the next ends the run; with life 1 the
				// first hit leaves 0 and the second brings game over.
				if(act_life > 0)
					act_life--;
				else
				{
				    yield return new WaitForSeconds (0.3f);
					ship = GameObject.Find("ButtonAccelerate");
					Destroy(ship);
					ship = GameObject.Find("ButtonBrake");
					Destroy(ship);
					ship = GameObject.Find("CameraMain");
					ship.camera.enabled = false;
					ship = GameObject.Find("CameraDash");
					ship.camera.enabled = false;
					ship = GameObject.Find("CameraOver");
					ship.camera.enabled = true;
					ship = GameObject.Find("TextMenu");
					ship.renderer.enabled = true;
					ship.collider.enabled = true;
					ship = GameObject.Find("CarData");
					Destroy(ship);
					ship = GameObject.Find("TextOver");
					ship.renderer.enabled = true;
					ship = GameObject.Find("TextRestart");
					ship.renderer.enabled = true;
					ship.collider.enabled = true;
					gold.SaveGoldToPref();
					Destroy(gameObject);
				}
			}
			else
				if (collision.gameObject.name == "car")
					gold.AddGold(27);
		}
	}
}
