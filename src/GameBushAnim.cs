using UnityEngine;

[System.Serializable]
public class GameBushAnim : MonoBehaviour {
	public float force;
	private Vector3 startPos;
	private CarDataScript carData;
	
	public void Start () {
		startPos = transform.position;
		carData = (CarDataScript) FindObjectOfType(typeof(CarDataScript));
	}
	
	public void resetEverything () {
		transform.position = startPos;
	}
	
	public void FixedUpdate () {
		float zVal0 = gameObject.transform.position.z-carData.GetActualSpeed();
		Vector3 tempPos0 = gameObject.transform.position;
		tempPos0.z = zVal0;
		gameObject.transform.position = tempPos0;
		
		float xVal0 = gameObject.transform.position.x+force;
		Vector3 tempPos1 = gameObject.transform.position;
		tempPos1.x = xVal0;
		gameObject.transform.position = tempPos1;
		
		if (gameObject.transform.position.x > 200 || gameObject.transform.position.z < (-9)) resetEverything();
	}
}
