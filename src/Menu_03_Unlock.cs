/*
 * Buys the level currently hovered on the level screen. It charges gold, saves the balance,
 * updates the label, hides the unlock button and writes the "pr_lev_" key that Menu_03_Choose
 * checks.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Menu_03_Unlock : MonoBehaviour
{
	private int pr_hov_lev;

	private int pr_gold;

	private GameObject selObject;

	private int theprice;

	public Menu_03_Unlock()
	{
		pr_hov_lev = 1;
	}

	public virtual void OnMouseUp()
	{
		pr_hov_lev = PlayerPrefs.GetInt("pr_hov_lev");
		pr_gold = PlayerPrefs.GetInt("pr_gold");
		// The price is 85000 per level above the first, e.g. 170000 for level 3 and 0 for level 1;
		// level 5 costs 20000 instead.
		theprice = 85000 * (pr_hov_lev - 1);
		if (pr_hov_lev == 5)
		{
			theprice = 20000;
		}
		if (pr_gold < theprice)
		{
			return;
		}
		pr_gold -= theprice;
		PlayerPrefs.SetInt("pr_gold", pr_gold);
		selObject = GameObject.Find("menu_00_gold");
		((TextMesh)selObject.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition("GOLD ", pr_gold);
		selObject = GameObject.Find("menu_03_02");
		selObject.renderer.enabled = false;
		selObject.collider.enabled = false;
		PlayerPrefs.SetInt(RuntimeServices.op_Addition("pr_lev_", pr_hov_lev), 1);
	}
}
