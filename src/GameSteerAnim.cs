using UnityEngine;

[System.Serializable]
public class GameSteerAnim : MonoBehaviour {
	private CarDataScript carData;
	
	public void Start () {
		carData = (CarDataScript) FindObjectOfType(typeof(CarDataScript));
	}
	
	public void FixedUpdate () {
		float zRot = -1.6f*carData.GetPlayerRotationTotal();
		Quaternion eulerChange1 = gameObject.transform.rotation;
		Vector3 tempEuler1 = eulerChange1.eulerAngles;
		tempEuler1.z = zRot;
		eulerChange1.eulerAngles = tempEuler1;		
		gameObject.transform.rotation = eulerChange1;
	}
}
