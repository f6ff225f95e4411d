/*
 * Switches the level shown on the level screen to this object's number. OnMouseUp hides the six
 * detail objects of the level stored in pr_hov_lev. It then stores number as the new hovered level
 * and shows the same six objects for it. Last, it shows the unlock button menu_03_02 only when no
 * "pr_lev_" key exists for that level.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Menu_03_Choose : MonoBehaviour
{
	/// <summary>
	/// Level index set per object in the scene; names such as "LevelArrow3" are built from it.
	/// </summary>
	public int number;

	private int pr_hov_lev;

	private GameObject selObject;

	public virtual void OnMouseUp()
	{
		pr_hov_lev = PlayerPrefs.GetInt("pr_hov_lev");
		selObject = GameObject.Find(RuntimeServices.op_Addition("LevelArrow", pr_hov_lev));
		selObject.renderer.enabled = false;
		selObject = GameObject.Find(RuntimeServices.op_Addition("LevelConditions", pr_hov_lev));
		selObject.renderer.enabled = false;
		selObject = GameObject.Find(RuntimeServices.op_Addition("LevelDifficulty", pr_hov_lev));
		selObject.renderer.enabled = false;
		selObject = GameObject.Find(RuntimeServices.op_Addition("LevelMini", pr_hov_lev));
		selObject.renderer.enabled = false;
		selObject = GameObject.Find(RuntimeServices.op_Addition("LevelName", pr_hov_lev));
		selObject.renderer.enabled = false;
		selObject = GameObject.Find(RuntimeServices.op_Addition("LevelPrice", pr_hov_lev));
		selObject.renderer.enabled = false;
		// Storing it here means Menu_03_Unlock reads the level now on screen.
		PlayerPrefs.SetInt("pr_hov_lev", number);
		selObject = GameObject.Find(RuntimeServices.op_Addition("LevelArrow", number));
		selObject.renderer.enabled = true;
		selObject = GameObject.Find(RuntimeServices.op_Addition("LevelConditions", number));
		selObject.renderer.enabled = true;
		selObject = GameObject.Find(RuntimeServices.op_Addition("LevelDifficulty", number));
		selObject.renderer.enabled = true;
		selObject = GameObject.Find(RuntimeServices.op_Addition("LevelMini", number));
		selObject.renderer.enabled = true;
		selObject = GameObject.Find(RuntimeServices.op_Addition("LevelName", number));
		selObject.renderer.enabled = true;
		selObject = GameObject.Find(RuntimeServices.op_Addition("LevelPrice", number));
		selObject.renderer.enabled = true;
		// Menu_03_Unlock writes this key, e.g. "pr_lev_3", once the level is bought.
		if (!PlayerPrefs.HasKey(RuntimeServices.op_Addition("pr_lev_", number)))
		{
			selObject = GameObject.Find("menu_03_02");
			selObject.renderer.enabled = true;
			selObject.collider.enabled = true;
		}
		else
		{
			selObject = GameObject.Find("menu_03_02");
			selObject.renderer.enabled = false;
			selObject.collider.enabled = false;
		}
	}
}
