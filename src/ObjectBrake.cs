/*
 * Slows the car while the player touches this object. Start finds the CarDataScript, waits 0.3 s,
 * then finds Snowbeh and stops its particles. Contact with a collider named Player or PlayerW sets
 * slow ground and emits 15 particles per second; leaving restores idle and zero emission.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ObjectBrake : MonoBehaviour
{
	private CarDataScript carData;

	private GameObject snow_beh;

	public virtual IEnumerator Start()
	{
		carData = (CarDataScript)FindObjectOfType(typeof(CarDataScript));
		yield return new WaitForSeconds(0.3f);
		snow_beh = GameObject.Find("Snowbeh");
		snow_beh.particleSystem.emissionRate = 0f;
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.collider.name == "PlayerW" || collision.collider.name == "Player")
		{
			carData.SlowGroundEnter();
			snow_beh.particleSystem.emissionRate = 15f;
		}
	}

	public virtual void OnCollisionExit(Collision collision)
	{
		if (collision.collider.name == "PlayerW" || collision.collider.name == "Player")
		{
			carData.SlowGroundExit();
			snow_beh.particleSystem.emissionRate = 0f;
		}
	}
}
