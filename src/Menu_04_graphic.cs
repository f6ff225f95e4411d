/*
 * Picks a graphics level from this object's name: menu_04_03, 04 or 05 give levels 0, 1 and 2.
 * Clicking the level already in use does nothing; otherwise it stores the level, sets pr_restart,
 * shows Loading and reloads scene 0.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Menu_04_graphic : MonoBehaviour
{
	private int pr_graphic;

	private GameObject selObject;

	public Menu_04_graphic()
	{
		pr_graphic = 1;
	}

	public virtual void OnMouseUp()
	{
		pr_graphic = PlayerPrefs.GetInt("pr_graphic");
		if (gameObject.name == RuntimeServices.op_Addition("menu_04_0", 3 + pr_graphic))
		{
			return;
		}
		PlayerPrefs.SetInt("pr_restart", 1);
		if (gameObject.name == "menu_04_03")
		{
			PlayerPrefs.SetInt("pr_graphic", 0);
		}
		else if (gameObject.name == "menu_04_04")
		{
			PlayerPrefs.SetInt("pr_graphic", 1);
		}
		else
		{
			PlayerPrefs.SetInt("pr_graphic", 2);
		}
		selObject = GameObject.Find("Loading");
		selObject.guiTexture.enabled = true;
		Application.LoadLevel(0);
	}
}
