/*
 * Keeps the run's gold total and shows it on one of two text meshes, chosen by whether cam1 is
 * enabled. It adds gold periodically while the car is fast, and on save adds the total to the
 * stored total once.
 */
using UnityEngine;
using System;

[System.Serializable]
public class GoldScript : MonoBehaviour {
	public Camera cam1;
	private int gold;
	private GameObject number;
	private CarDataScript carData;
	private bool saved;
	
	
	public void Start () {
		carData = (CarDataScript) FindObjectOfType(typeof(CarDataScript));
		number = GameObject.Find("GoldM");
		((TextMesh)number.GetComponent(typeof(TextMesh))).text = "0";
		number = GameObject.Find("GoldD");
		((TextMesh)number.GetComponent(typeof(TextMesh))).text = "0";
		// With cam1 enabled GoldM is hidden and AddGold writes to GoldD, so the text that is
		// updated is the one left visible.
		if (cam1.enabled) {
			number = GameObject.Find("GoldM");
			number.renderer.enabled = false;
		}
		else {
			number = GameObject.Find("GoldD");
			number.renderer.enabled = false;
		}
	}
	
	public void FixedUpdate () {
		// fixedTime % 2 == 0 holds only on steps that land exactly on an even second; at speed 1
		// each such step adds 30.
		if (Time.fixedTime % 2 == 0 && carData.GetActualSpeed() > 0.7f) AddGold((int)(30*carData.GetActualSpeed()));
	}
	
	public void AddGold (int addThis) {
		gold += addThis;
		
		if (cam1.enabled) number = GameObject.Find("GoldD");
		else number = GameObject.Find("GoldM");
		
		((TextMesh)number.GetComponent(typeof(TextMesh))).text = "" + gold;
	}
	
	public void SaveGoldToPref () {
		if (!saved) {
			// The run's gold is added to the stored total, and the saved flag stops a second call
			// from adding it again, though gold is still zeroed.
			PlayerPrefs.SetInt("pr_gold",PlayerPrefs.GetInt("pr_gold")+gold);
			number = GameObject.Find("TextScoreOv");
			number.renderer.enabled = true;
			((TextMesh)number.GetComponent(typeof(TextMesh))).text = "SCORE " + gold;
			saved = true;
		}
		gold = 0;
	}
}
