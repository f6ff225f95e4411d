/*
 * Scrolls a pickup toward the viewer at the car's speed and recycles it to its start once z
 * reaches minus_m_z. The first trigger contact by the object named "Player" plays a sound, adds
 * valueOfGold to the GoldScript total and hides the pickup. The added flag blocks repeat awards
 * until the reset clears it and shows the pickup again.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent (typeof(AudioSource))]
public class GameGoldAnim : MonoBehaviour {
	public AudioClip so_crash;
	public float minus_m_z;
	public int valueOfGold = 5;
	
	private Vector3 startPos;
	private bool added;
	private CarDataScript carData;
	
	public void Start () {
		startPos = transform.position;
		carData = (CarDataScript) FindObjectOfType(typeof(CarDataScript));
	}
	
	public void resetEverything () {
		// Distance past minus_m_z is carried into the reset position rather than lost.
		float overshoot = gameObject.transform.position.z - minus_m_z;
		transform.position = startPos;
		if (minus_m_z != 0) {
			Vector3 position = gameObject.transform.position;
			position.z += overshoot;
			gameObject.transform.position = position;
		}
		added = false;
		gameObject.renderer.enabled = true;
	}
	
	public void FixedUpdate () {
		Vector3 position = gameObject.transform.position;
		position.z -= carData.GetActualSpeed();
		gameObject.transform.position = position;
		
		if (gameObject.transform.position.z <= minus_m_z) resetEverything();
	}
	
	public void OnTriggerEnter (Collider myTrigger) {
		if (myTrigger.name == "Player" && !added) {
			audio.PlayOneShot(so_crash);
			GoldScript gold = (GoldScript)FindObjectOfType(typeof(GoldScript));
			gold.AddGold(valueOfGold);
			added = true;
			gameObject.renderer.enabled = false;
		}
	}
}
