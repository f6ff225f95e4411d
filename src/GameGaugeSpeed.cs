using UnityEngine;

[System.Serializable]
public class GameGaugeSpeed : MonoBehaviour {
	public int range;
	public int startPos;
	private CarDataScript carData;
	
	public void Start () {
		carData = (CarDataScript) FindObjectOfType(typeof(CarDataScript));
	}
	
	public void FixedUpdate () {
		float zRot = startPos-carData.GetCarSpeed()*range;
		Quaternion eulerChange0 = gameObject.transform.rotation;
		Vector3 tempEuler0 = eulerChange0.eulerAngles;
		tempEuler0.z = zRot;
		eulerChange0.eulerAngles = tempEuler0;		
		gameObject.transform.rotation = eulerChange0;
	}
}
