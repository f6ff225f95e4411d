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
		float overshoot = gameObject.transform.position.z - minus_m_z;
		transform.position = startPos;
		if (minus_m_z != 0) {
			float zVal0 = gameObject.transform.position.z + overshoot;
			Vector3 tempPos0 = gameObject.transform.position;
			tempPos0.z = zVal0;
			gameObject.transform.position = tempPos0;
		}
		added = false;
		gameObject.renderer.enabled = true;
	}
	
	public void FixedUpdate () {
		float zVal1 = gameObject.transform.position.z-carData.GetActualSpeed();
		Vector3 tempPos1 = gameObject.transform.position;
		tempPos1.z = zVal1;
		gameObject.transform.position = tempPos1;
		
		if (gameObject.transform.position.z <= minus_m_z) resetEverything();
	}
	
	public void OnTriggerEnter (Collider myTrigger) {
		if (myTrigger.name == "Player" && !added) {
			audio.PlayOneShot(so_crash);
			GoldScript gold = null;
			gold = (GoldScript)FindObjectOfType(typeof(GoldScript));
			gold.AddGold(valueOfGold);
			added = true;
			gameObject.renderer.enabled = false;
		}
	}
}
