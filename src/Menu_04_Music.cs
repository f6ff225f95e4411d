/*
 * Turns background music on or off. The isOff field sets the direction: menu_04_011 and
 * menu_04_012 swap their white and cyan colours, the MusicBack source's volume goes to 0 or 1, and
 * pr_music_off is stored as 1 or 0.
 */
using System;
using UnityEngine;

[Serializable]
public class Menu_04_Music : MonoBehaviour
{
	private int pr_sound;

	private GameObject selObject;

	public bool isOff;

	public Menu_04_Music()
	{
		pr_sound = 1;
	}

	public virtual void OnMouseUp()
	{
		pr_sound = PlayerPrefs.GetInt("pr_sound");
		if (isOff)
		{
			selObject = GameObject.Find("menu_04_011");
			selObject.renderer.material.color = Color.white;
			selObject = GameObject.Find("menu_04_012");
			selObject.renderer.material.color = Color.cyan;
			selObject = GameObject.Find("MusicBack");
			selObject.audio.volume = 0f;
			PlayerPrefs.SetInt("pr_music_off", 1);
		}
		else
		{
			selObject = GameObject.Find("menu_04_011");
			selObject.renderer.material.color = Color.cyan;
			selObject = GameObject.Find("menu_04_012");
			selObject.renderer.material.color = Color.white;
			selObject = GameObject.Find("MusicBack");
			selObject.audio.volume = 1f;
			PlayerPrefs.SetInt("pr_music_off", 0);
		}
	}
}
