/*
 * Closes the car-selection screen. OnMouseUp hides the menu_02 buttons and every car's description
 * objects. If the hovered car is unlocked, it becomes the selected car and the main menu items
 * reappear at once. Otherwise Update runs a two-phase slide: the hovered car moves away and is
 * parked at z = -50, then the selected car slides in to z = 0 and the main menu is shown.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Menu_02_Back : MonoBehaviour
{
	private int pr_hov_car;

	private GameObject selObject;

	private int i;

	private int j;

	private bool working;

	private bool change;

	private int phase;

	private int cars_count;

	public Menu_02_Back()
	{
		pr_hov_car = 1;
		working = true;
		phase = 1;
		cars_count = 9;
	}

	public virtual void HideButtons()
	{
		for (i = 1; i < 5; i++)
		{
			selObject = GameObject.Find(RuntimeServices.op_Addition("menu_02_0", i));
			selObject.renderer.enabled = false;
			selObject.collider.enabled = false;
		}
	}

	public virtual void OnMouseUp()
	{
		HideButtons();
		for (j = 1; j <= cars_count; j++)
		{
			for (i = 0; i < 5; i++)
			{
				selObject = GameObject.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("car_0", j), "_des_0"), i));
				selObject.renderer.enabled = false;
			}
		}
		pr_hov_car = PlayerPrefs.GetInt("pr_hov_car");
		// A stored key made of "pr_car_0" and the car number, such as "pr_car_03", marks a car as
		// unlocked; Menu_02_Unlock writes it.
		if (PlayerPrefs.HasKey(RuntimeServices.op_Addition("pr_car_0", pr_hov_car)))
		{
			PlayerPrefs.SetInt("pr_sel_car", pr_hov_car);
			for (i = 0; i < 8; i++)
			{
				selObject = GameObject.Find(RuntimeServices.op_Addition("menu_01_0", i));
				selObject.renderer.enabled = true;
				if (i != 0)
				{
					selObject.collider.enabled = true;
				}
			}
		}
		else
		{
			phase = 1;
			change = true;
		}
	}

	public virtual void Update()
	{
		if (!change)
		{
			return;
		}
		if (phase == 1)
		{
			selObject = GameObject.Find(RuntimeServices.op_Addition("car_0", pr_hov_car));
			if (selObject.transform.position.z < 50 && selObject.transform.position.z > -1)
			{
				Vector3 position = selObject.transform.position;
				// The step grows with distance from zero, 0.01 + |z|/15, so the car speeds up as
				// it leaves; at z = 15 it moves 1.01 per frame.
				position.z = selObject.transform.position.z + (0.01f + Mathf.Abs(selObject.transform.position.z) / 15f);
				selObject.transform.position = position;
			}
			else
			{
				Vector3 position = selObject.transform.position;
				position.z = -50f;
				selObject.transform.position = position;
				for (i = 0; i < 5; i++)
				{
					selObject = GameObject.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("car_0", pr_hov_car), "_des_0"), i));
					selObject.renderer.enabled = false;
				}
				phase = 2;
			}
		}
		else
		{
			// The selected car moves while z is below 0; from -50 the first step is about 3.34,
			// and steps shrink as it nears 0.
			selObject = GameObject.Find(RuntimeServices.op_Addition("car_0", PlayerPrefs.GetInt("pr_sel_car")));
			if (selObject.transform.position.z < 0f)
			{
				Vector3 position = selObject.transform.position;
				position.z = selObject.transform.position.z + (0.01f + Mathf.Abs(selObject.transform.position.z) / 15f);
				selObject.transform.position = position;
			}
			else
			{
				change = false;
				for (i = 0; i < 8; i++)
				{
					selObject = GameObject.Find(RuntimeServices.op_Addition("menu_01_0", i));
					selObject.renderer.enabled = true;
					if (i != 0)
					{
						selObject.collider.enabled = true;
					}
				}
			}
		}
	}
}
