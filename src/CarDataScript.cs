/*
 * Simulates the player car's speed and engine sound from a four-value state. Accelerate, Brake and
 * GoIdle set that state, and so do SlowGroundEnter and SlowGroundExit. Start reads the chosen car
 * number from PlayerPrefs, picks its top speed, takes a fifth of it as gear_range and finds that
 * car's body object. Each FixedUpdate moves actual_car_speed toward the state's target, sets the
 * body's engine pitch from the position within the current gear, and starts GearChange when the
 * gear index changes. Other scripts read the speed split by the stored angle, its share of top
 * speed, and the in-gear fraction.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class CarDataScript : MonoBehaviour
{
	private int angle;

	private float car_speed;

	private float actual_car_speed;

	private GameObject carModel;

	/// <summary>
	/// 1 idle, 2 accelerating, 3 braking, 4 slow ground; while it is 4 the three driving calls are
	/// ignored, and only SlowGroundExit leaves it.
	/// </summary>
	private int state;

	/// <summary>
	/// Width of one gear in speed units; for car_speed 1.0 it is 0.2, so five gears span the top
	/// speed.
	/// </summary>
	private float gear_range;

	private int act_gear;

	private int prev_gear;

	public AudioClip[] gears;

	private int pr_sel_car;

	private int angleTot;

	public CarDataScript()
	{
		car_speed = 1f;
		actual_car_speed = 0.24f;
		state = 1;
		gear_range = 1f;
		pr_sel_car = 1;
	}

	public virtual void Start()
	{
		pr_sel_car = PlayerPrefs.GetInt("pr_sel_car");
		switch (pr_sel_car)
		{
			case 1:
			{
				car_speed = 0.8f;
				break;
			}
			case 2:
			{
				car_speed = 0.85f;
				break;
			}
			case 3:
			{
				car_speed = 1.05f;
				break;
			}
			case 4:
			{
				car_speed = 1.3f;
				break;
			}
			case 5:
			{
				car_speed = 1f;
				break;
			}
			case 6:
			{
				car_speed = 0.9f;
				break;
			}
			case 7:
			{
				car_speed = 1.1f;
				break;
			}
			case 8:
			{
				car_speed = 1.44f;
				break;
			}
			case 9:
			{
				car_speed = 1.44f;
				break;
			}
			default:
			{
				car_speed = 0.8f;
				break;
			}
		}
		// Builds names such as "car_03_body" for car 3; FixedUpdate and the driving calls move
		// this object.
		carModel = GameObject.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition("car_0", PlayerPrefs.GetInt("pr_sel_car")), "_body"));
		gear_range = car_speed / 5f;
		// Car 8 takes the second gear clip and every other car the first; the clip goes on this
		// object's own AudioSource.
		if (pr_sel_car == 8)
		{
			audio.clip = gears[1];
		}
		else
		{
			audio.clip = gears[0];
		}
	}

	public virtual void FixedUpdate()
	{
		if (state == 4)
		{
			if (actual_car_speed > 0.25f)
			{
				actual_car_speed -= 0.01f;
			}
		}
		else if (actual_car_speed < 0.98f * car_speed && state == 2)
		{
			// Each fixed step adds car_speed/666, capped near 98% of top speed; for car_speed 1.0
			// that is about 0.0015, so rising from 0.24 to 0.98 takes about 493 steps.
			actual_car_speed += car_speed / 666f;
		}
		else if (actual_car_speed > 0.25f && state == 3)
		{
			// Braking falls three times faster than accelerating rises; in every state the speed
			// stops falling once it is at or below 0.25.
			actual_car_speed -= car_speed / 222f;
		}
		else if (actual_car_speed > 0.25f)
		{
			actual_car_speed -= 0.0024f;
		}
		// Pitch is 0.7 plus the fraction through the current gear, so it climbs toward 1.7 and
		// drops back at each gear; speed 0.24 with gear_range 0.2 gives 0.7 + 0.04/0.2 = 0.9. This
		// sets the body's AudioSource, not the one GearChange plays.
		carModel.audio.pitch = 0.7f + actual_car_speed % gear_range / gear_range;
		prev_gear = act_gear;
		// Truncates to a gear index, e.g. 0.24/0.2 gives 1; a change in either direction starts
		// the shift effect.
		act_gear = (int)(actual_car_speed / gear_range);
		if (prev_gear != act_gear)
		{
			StartCoroutine("GearChange");
		}
	}

	public virtual void SlowGroundEnter()
	{
		state = 4;
	}

	public virtual void SlowGroundExit()
	{
		state = 1;
	}

	/// <summary>
	/// Plays the shift clip, waits 0.1 s, pitches the body up 0.3 degrees, then after 0.25 s
	/// restores the x angle saved before the tilt.
	/// </summary>
	public virtual IEnumerator GearChange()
	{
		audio.Play();
		yield return new WaitForSeconds(0.1f);
		float rot = carModel.transform.rotation.eulerAngles.x;
		Quaternion rotation = carModel.transform.rotation;
		Vector3 eulerAngles = rotation.eulerAngles;
		eulerAngles.x = carModel.transform.rotation.eulerAngles.x + 0.3f;
		rotation.eulerAngles = eulerAngles;
		carModel.transform.rotation = rotation;
		yield return new WaitForSeconds(0.25f);
		rotation = carModel.transform.rotation;
		eulerAngles = rotation.eulerAngles;
		eulerAngles.x = rot;
		rotation.eulerAngles = eulerAngles;
		carModel.transform.rotation = rotation;
	}

	public virtual float GetActualSpeedSide()
	{
		// Sideways part of the speed; angle holds only the magnitude of the turn, so its sign does
		// not reach this value.
		return actual_car_speed * Mathf.Sin(angle * Mathf.Deg2Rad);
	}

	public virtual float GetActualSpeed()
	{
		return actual_car_speed * Mathf.Cos(angle * Mathf.Deg2Rad);
	}

	public virtual float GetCarSpeed()
	{
		// Fraction of top speed, e.g. 0.49 with car_speed 1.0 gives 0.49.
		return actual_car_speed / car_speed;
	}

	public virtual float GetRPM()
	{
		// The same in-gear fraction used for the pitch, from 0 up to 1.
		return actual_car_speed % gear_range / gear_range;
	}

	public virtual void Accelerate()
	{
		if (state != 4 && carModel != null)
		{
			Quaternion rotation = carModel.transform.rotation;
			Vector3 eulerAngles = rotation.eulerAngles;
			// Sets an absolute tilt rather than adding to the current one; Brake uses 0.25 and
			// GoIdle 0.
			eulerAngles.x = -0.3f;
			rotation.eulerAngles = eulerAngles;
			carModel.transform.rotation = rotation;
			state = 2;
		}
	}

	public virtual void Brake()
	{
		if (state != 4)
		{
			Quaternion rotation = carModel.transform.rotation;
			Vector3 eulerAngles = rotation.eulerAngles;
			eulerAngles.x = 0.25f;
			rotation.eulerAngles = eulerAngles;
			carModel.transform.rotation = rotation;
			state = 3;
		}
	}

	public virtual void GoIdle()
	{
		if (state != 4 && carModel != null)
		{
			Quaternion rotation = carModel.transform.rotation;
			Vector3 eulerAngles = rotation.eulerAngles;
			eulerAngles.x = 0f;
			rotation.eulerAngles = eulerAngles;
			carModel.transform.rotation = rotation;
			state = 1;
		}
	}

	public virtual void SetPlayerRotation(float coming)
	{
		// The cast truncates toward zero; angleTot keeps the sign while angle keeps only the
		// magnitude.
		angle = (int)coming;
		angleTot = (int)coming;
		if (angle < 0)
		{
			angle = -angle;
		}
	}

	public virtual int GetPlayerRotationTotal()
	{
		return angleTot;
	}

	public virtual int GetPlayerRotation()
	{
		return angle;
	}
}
