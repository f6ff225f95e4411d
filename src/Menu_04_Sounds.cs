/*
 * Turns all game sound off or on through AudioListener.volume, which scales every audio source.
 * isOff picks the direction, recolours menu_04_07 and menu_04_08 cyan or white, and stores
 * pr_sound as 0 or 1.
 */
using System;
using UnityEngine;

[Serializable]
public class Menu_04_Sounds : MonoBehaviour
{
	private int pr_sound;

	private GameObject selObject;

	public bool isOff;

	public Menu_04_Sounds()
	{
		pr_sound = 1;
	}

	public virtual void OnMouseUp()
	{
		pr_sound = PlayerPrefs.GetInt("pr_sound");
		if (isOff)
		{
			selObject = GameObject.Find("menu_04_08");
			selObject.renderer.material.color = Color.white;
			selObject = GameObject.Find("menu_04_07");
			selObject.renderer.material.color = Color.cyan;
			AudioListener.volume = 0f;
			PlayerPrefs.SetInt("pr_sound", 0);
		}
		else
		{
			selObject = GameObject.Find("menu_04_08");
			selObject.renderer.material.color = Color.cyan;
			selObject = GameObject.Find("menu_04_07");
			selObject.renderer.material.color = Color.white;
			AudioListener.volume = 1f;
			PlayerPrefs.SetInt("pr_sound", 1);
		}
	}
}
