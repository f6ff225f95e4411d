using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ObjectBrake : MonoBehaviour
{
	private CarDataScript carData;

	private UnityEngine.GameObject snow_beh;

	public ObjectBrake()
	{
	}

	public virtual IEnumerator Start()
	{
		carData = (CarDataScript)UnityEngine.Object.FindObjectOfType(typeof(CarDataScript));
		yield return new WaitForSeconds(0.3f);
		snow_beh = GameObject.Find("Snowbeh");
		snow_beh.particleSystem.emissionRate = 0f;
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		if (!(((UnityEngine.Object)collision.collider).name != "PlayerW") || !(((UnityEngine.Object)collision.collider).name != "Player"))
		{
			carData.SlowGroundEnter();
			snow_beh.particleSystem.emissionRate = 15f;
		}
	}

	public virtual void OnCollisionExit(Collision collision)
	{
		if (!(((UnityEngine.Object)collision.collider).name != "PlayerW") || !(((UnityEngine.Object)collision.collider).name != "Player"))
		{
			carData.SlowGroundExit();
			snow_beh.particleSystem.emissionRate = 0f;
		}
	}
}
