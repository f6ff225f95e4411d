/*
 * Buys the car currently hovered on the selection screen. OnMouseUp reads the hovered car and the
 * gold balance from PlayerPrefs and picks a fixed price for that car number. Only when the balance
 * covers the price does it deduct it, save the balance, refresh the "GOLD" label, hide the unlock
 * button and store the unlock key. With too little gold nothing changes. Every branch runs the
 * same steps and differs only in the price.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Menu_02_Unlock : MonoBehaviour
{
	private int pr_hov_car;

	private int pr_gold;

	private GameObject selObject;

	private int theprice;

	public Menu_02_Unlock()
	{
		pr_hov_car = 1;
	}

	public virtual void OnMouseUp()
	{
		pr_hov_car = PlayerPrefs.GetInt("pr_hov_car");
		pr_gold = PlayerPrefs.GetInt("pr_gold");
		// Prices rise from 38000 for car 2 to 99999 for car 9; any other number, car 1 included,
		// takes the default price of 66666.
		switch (pr_hov_car)
		{
			case 2:
			{
				theprice = 38000;
				// Equality is enough, so exactly 38000 gold buys car 2 and leaves 0.
				if (pr_gold >= theprice)
				{
					pr_gold -= theprice;
					PlayerPrefs.SetInt("pr_gold", pr_gold);
					// The label becomes "GOLD " followed by the new balance, e.g. 45000 gold minus
					// car 3's 40000 shows "GOLD 5000".
					selObject = GameObject.Find("menu_00_gold");
					((TextMesh)selObject.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition("GOLD ", pr_gold);
					// Turning off the collider as well as the renderer stops further clicks on the
					// unlock button for this car.
					selObject = GameObject.Find("menu_02_04");
					selObject.renderer.enabled = false;
					selObject.collider.enabled = false;
					// Menu_02_Back and Menu_02_Right test this key, such as "pr_car_02", with
					// HasKey, so once it is written the car can be selected and its unlock button
					// no longer appears.
					PlayerPrefs.SetInt(RuntimeServices.op_Addition("pr_car_0", pr_hov_car), 1);
				}
				break;
			}
			case 3:
			{
				theprice = 40000;
				if (pr_gold >= theprice)
				{
					pr_gold -= theprice;
					PlayerPrefs.SetInt("pr_gold", pr_gold);
					selObject = GameObject.Find("menu_00_gold");
					((TextMesh)selObject.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition("GOLD ", pr_gold);
					selObject = GameObject.Find("menu_02_04");
					selObject.renderer.enabled = false;
					selObject.collider.enabled = false;
					PlayerPrefs.SetInt(RuntimeServices.op_Addition("pr_car_0", pr_hov_car), 1);
				}
				break;
			}
			case 4:
			{
				theprice = 41000;
				if (pr_gold >= theprice)
				{
					pr_gold -= theprice;
					PlayerPrefs.SetInt("pr_gold", pr_gold);
					selObject = GameObject.Find("menu_00_gold");
					((TextMesh)selObject.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition("GOLD ", pr_gold);
					selObject = GameObject.Find("menu_02_04");
					selObject.renderer.enabled = false;
					selObject.collider.enabled = false;
					PlayerPrefs.SetInt(RuntimeServices.op_Addition("pr_car_0", pr_hov_car), 1);
				}
				break;
			}
			case 5:
			{
				theprice = 44000;
				if (pr_gold >= theprice)
				{
					pr_gold -= theprice;
					PlayerPrefs.SetInt("pr_gold", pr_gold);
					selObject = GameObject.Find("menu_00_gold");
					((TextMesh)selObject.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition("GOLD ", pr_gold);
					selObject = GameObject.Find("menu_02_04");
					selObject.renderer.enabled = false;
					selObject.collider.enabled = false;
					PlayerPrefs.SetInt(RuntimeServices.op_Addition("pr_car_0", pr_hov_car), 1);
				}
				break;
			}
			case 6:
			{
				theprice = 47000;
				if (pr_gold >= theprice)
				{
					pr_gold -= theprice;
					PlayerPrefs.SetInt("pr_gold", pr_gold);
					selObject = GameObject.Find("menu_00_gold");
					((TextMesh)selObject.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition("GOLD ", pr_gold);
					selObject = GameObject.Find("menu_02_04");
					selObject.renderer.enabled = false;
					selObject.collider.enabled = false;
					PlayerPrefs.SetInt(RuntimeServices.op_Addition("pr_car_0", pr_hov_car), 1);
				}
				break;
			}
			case 7:
			{
				theprice = 50000;
				if (pr_gold >= theprice)
				{
					pr_gold -= theprice;
					PlayerPrefs.SetInt("pr_gold", pr_gold);
					selObject = GameObject.Find("menu_00_gold");
					((TextMesh)selObject.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition("GOLD ", pr_gold);
					selObject = GameObject.Find("menu_02_04");
					selObject.renderer.enabled = false;
					selObject.collider.enabled = false;
					PlayerPrefs.SetInt(RuntimeServices.op_Addition("pr_car_0", pr_hov_car), 1);
				}
				break;
			}
			case 8:
			{
				// Car 8 costs the same as the default price.
				theprice = 66666;
				if (pr_gold >= theprice)
				{
					pr_gold -= theprice;
					PlayerPrefs.SetInt("pr_gold", pr_gold);
					selObject = GameObject.Find("menu_00_gold");
					((TextMesh)selObject.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition("GOLD ", pr_gold);
					selObject = GameObject.Find("menu_02_04");
					selObject.renderer.enabled = false;
					selObject.collider.enabled = false;
					PlayerPrefs.SetInt(RuntimeServices.op_Addition("pr_car_0", pr_hov_car), 1);
				}
				break;
			}
			case 9:
			{
				// Car 9 is the dearest and needs at least 99999 gold.
				theprice = 99999;
				if (pr_gold >= theprice)
				{
					pr_gold -= theprice;
					PlayerPrefs.SetInt("pr_gold", pr_gold);
					selObject = GameObject.Find("menu_00_gold");
					((TextMesh)selObject.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition("GOLD ", pr_gold);
					selObject = GameObject.Find("menu_02_04");
					selObject.renderer.enabled = false;
					selObject.collider.enabled = false;
					PlayerPrefs.SetInt(RuntimeServices.op_Addition("pr_car_0", pr_hov_car), 1);
				}
				break;
			}
			// Reached for car 1 or any number outside 2 to 9, for example 0 when pr_hov_car was
			// never stored.
			default:
			{
				theprice = 66666;
				if (pr_gold >= theprice)
				{
					pr_gold -= theprice;
					PlayerPrefs.SetInt("pr_gold", pr_gold);
					selObject = GameObject.Find("menu_00_gold");
					((TextMesh)selObject.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition("GOLD ", pr_gold);
					selObject = GameObject.Find("menu_02_04");
					selObject.renderer.enabled = false;
					selObject.collider.enabled = false;
					PlayerPrefs.SetInt(RuntimeServices.op_Addition("pr_car_0", pr_hov_car), 1);
				}
				break;
			}
		}
	}
}
