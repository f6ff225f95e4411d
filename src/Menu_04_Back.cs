/*
 * Leaves the options screen. It hides menu_04_01 to menu_04_012 and turns off their colliders
 * except on numbers 1, 2, 6 and 10, then shows main menu items menu_01_01 to menu_01_07 with
 * colliders.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Menu_04_Back : MonoBehaviour
{
	private GameObject selObject;

	private int i;

	public virtual void OnMouseUp()
	{
		for (i = 1; i < 13; i++)
		{
			selObject = GameObject.Find(RuntimeServices.op_Addition("menu_04_0", i));
			selObject.renderer.enabled = false;
			if (i > 2 && i != 6 && i != 10)
			{
				selObject.collider.enabled = false;
			}
		}
		for (i = 1; i < 8; i++)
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
