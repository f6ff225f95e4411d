/*
 * Pages through the nine cars on the selection screen; the back field makes an instance step to
 * the previous car instead of the next. Start makes sure pr_sel_car and pr_hov_car exist in
 * PlayerPrefs, defaulting to 1, and sets the hovered car to the selected one. A click changes the
 * stored hovered car within 1 to 9, hides the buttons and arms Update. Update then slides the
 * outgoing car away, parks it at z = -50 and swaps the description objects. Next it slides the new
 * car in to z = 0 and shows the buttons that apply to it.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Menu_02_Right : MonoBehaviour
{
	private int pr_sel_car;

	private int pr_hov_car;

	private GameObject selObject;

	private int i;

	private int j;

	private bool working;

	private bool change;

	private int phase;

	private int cars_count;

	/// <summary>
	/// True for the instance that steps to the previous car; it chooses which of Update's two
	/// blocks runs.
	/// </summary>
	public bool back;

	public Menu_02_Right()
	{
		pr_sel_car = 1;
		working = true;
		phase = 1;
		cars_count = 9;
	}

	public virtual void Start()
	{
		if (PlayerPrefs.HasKey("pr_sel_car"))
		{
			pr_sel_car = PlayerPrefs.GetInt("pr_sel_car");
		}
		pr_hov_car = pr_sel_car;
		// Writes both values back so the other menu scripts can read them even before any
		// selection was saved.
		PlayerPrefs.SetInt("pr_sel_car", pr_sel_car);
		PlayerPrefs.SetInt("pr_hov_car", pr_hov_car);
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
		// Read from PlayerPrefs because the other arrow instance and Menu_02_Back also change it.
		pr_hov_car = PlayerPrefs.GetInt("pr_hov_car");
		if (!back)
		{
			selObject = GameObject.Find("menu_02_02");
			selObject.renderer.enabled = true;
			selObject.collider.enabled = true;
			// At the last car the hovered value stays and nothing animates; only menu_02_02 is
			// shown again.
			if (pr_hov_car < cars_count)
			{
				pr_hov_car++;
				PlayerPrefs.SetInt("pr_hov_car", pr_hov_car);
				HideButtons();
				change = true;
				phase = 1;
			}
		}
		else
		{
			selObject = GameObject.Find("menu_02_03");
			selObject.renderer.enabled = true;
			selObject.collider.enabled = true;
			if (pr_hov_car > 1)
			{
				pr_hov_car--;
				PlayerPrefs.SetInt("pr_hov_car", pr_hov_car);
				HideButtons();
				change = true;
				phase = 1;
			}
		}
		pr_hov_car = PlayerPrefs.GetInt("pr_hov_car");
	}

	public virtual void Update()
	{
		if (!back && change)
		{
			if (phase == 1)
			{
				// Forward paging: the car being left is one below the new hovered number, and it
				// leaves faster than in the backward block, at 0.04 + |z|/15 per frame.
				selObject = GameObject.Find(RuntimeServices.op_Addition("car_0", pr_hov_car - 1));
				if (selObject.transform.position.z < 50 && selObject.transform.position.z > -1)
				{
					Vector3 position = selObject.transform.position;
					position.z = selObject.transform.position.z + (0.04f + Mathf.Abs(selObject.transform.position.z) / 15f);
					selObject.transform.position = position;
				}
				else
				{
					Vector3 position = selObject.transform.position;
					position.z = -50f;
					selObject.transform.position = position;
					for (i = 0; i < 5; i++)
					{
						selObject = GameObject.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("car_0", pr_hov_car - 1), "_des_0"), i));
						selObject.renderer.enabled = false;
					}
					for (i = 0; i < 5; i++)
					{
						selObject = GameObject.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("car_0", pr_hov_car), "_des_0"), i));
						selObject.renderer.enabled = true;
					}
					phase = 2;
				}
			}
			else
			{
				selObject = GameObject.Find(RuntimeServices.op_Addition("car_0", pr_hov_car));
				// The new car moves while z is below 0; from -50 the first step is about 3.34, and
				// steps shrink as it nears 0.
				if (selObject.transform.position.z < 0f)
				{
					Vector3 position = selObject.transform.position;
					position.z = selObject.transform.position.z + (0.01f + Mathf.Abs(selObject.transform.position.z) / 15f);
					selObject.transform.position = position;
				}
				else
				{
					selObject = GameObject.Find("menu_02_02");
					selObject.renderer.enabled = true;
					selObject.collider.enabled = true;
					selObject = GameObject.Find("menu_02_01");
					selObject.renderer.enabled = true;
					selObject.collider.enabled = true;
					// menu_02_03 stays hidden once the last car is reached, and the unlock button
					// menu_02_04 appears only when no pr_car_0 key exists for this car.
					if (pr_hov_car != cars_count)
					{
						selObject = GameObject.Find("menu_02_03");
						selObject.renderer.enabled = true;
						selObject.collider.enabled = true;
					}
					if (!PlayerPrefs.HasKey(RuntimeServices.op_Addition("pr_car_0", pr_hov_car)))
					{
						selObject = GameObject.Find("menu_02_04");
						selObject.renderer.enabled = true;
						selObject.collider.enabled = true;
					}
					change = false;
				}
			}
		}
		if (!back || !change)
		{
			return;
		}
		if (phase == 1)
		{
			// Backward paging mirrors the forward case: the outgoing car is one above the hovered
			// number and moves at 0.01 + |z|/15.
			selObject = GameObject.Find(RuntimeServices.op_Addition("car_0", pr_hov_car + 1));
			if (selObject.transform.position.z < 50 && selObject.transform.position.z > -1)
			{
				Vector3 position = selObject.transform.position;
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
					selObject = GameObject.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("car_0", pr_hov_car + 1), "_des_0"), i));
					selObject.renderer.enabled = false;
				}
				for (i = 0; i < 5; i++)
				{
					selObject = GameObject.Find(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("car_0", pr_hov_car), "_des_0"), i));
					selObject.renderer.enabled = true;
				}
				phase = 2;
			}
		}
		else
		{
			selObject = GameObject.Find(RuntimeServices.op_Addition("car_0", pr_hov_car));
			if (selObject.transform.position.z < 0f)
			{
				Vector3 position = selObject.transform.position;
				position.z = selObject.transform.position.z + (0.01f + Mathf.Abs(selObject.transform.position.z) / 15f);
				selObject.transform.position = position;
			}
			else
			{
				selObject = GameObject.Find("menu_02_03");
				selObject.renderer.enabled = true;
				selObject.collider.enabled = true;
				selObject = GameObject.Find("menu_02_01");
				selObject.renderer.enabled = true;
				selObject.collider.enabled = true;
				// menu_02_02 stays hidden at car 1.
				if (pr_hov_car != 1)
				{
					selObject = GameObject.Find("menu_02_02");
					selObject.renderer.enabled = true;
					selObject.collider.enabled = true;
				}
				if (!PlayerPrefs.HasKey(RuntimeServices.op_Addition("pr_car_0", pr_hov_car)))
				{
					selObject = GameObject.Find("menu_02_04");
					selObject.renderer.enabled = true;
					selObject.collider.enabled = true;
				}
				change = false;
			}
		}
	}
}
