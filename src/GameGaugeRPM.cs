/*
 * Turns a gauge needle about z toward the car's in-gear fraction, moving pos at most 0.02 per
 * fixed step and setting the angle to startPos minus pos times range.
 */
using System;
using UnityEngine;

[Serializable]
public class GameGaugeRPM : MonoBehaviour
{
	public int range;

	public int startPos;

	private CarDataScript carData;

	private float pos;

	public virtual void Start()
	{
		carData = (CarDataScript)FindObjectOfType(typeof(CarDataScript));
	}

	public virtual void FixedUpdate()
	{
		if (pos < carData.GetRPM())
		{
			pos += 0.02f;
		}
		else if (pos > carData.GetRPM())
		{
			pos -= 0.02f;
		}
		Quaternion rotation = gameObject.transform.rotation;
		Vector3 eulerAngles = rotation.eulerAngles;
		eulerAngles.z = startPos - pos * range;
		rotation.eulerAngles = eulerAngles;
		gameObject.transform.rotation = rotation;
	}
}
