/*
 * Turns a needle about z each physics step to startPos minus car speed times range, so startPos
 * 90, range 2 and speed 30 give an angle of 30 degrees.
 */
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
		Quaternion rotation = gameObject.transform.rotation;
		Vector3 eulerAngles = rotation.eulerAngles;
		eulerAngles.z = startPos-carData.GetCarSpeed()*range;
		rotation.eulerAngles = eulerAngles;
		gameObject.transform.rotation = rotation;
	}
}
