/*
 * Tilts a steering wheel about z each physics step to -1.6 times the player's total rotation, so a
 * total of 10 gives -16 degrees.
 */
using UnityEngine;

[System.Serializable]
public class GameSteerAnim : MonoBehaviour {
	private CarDataScript carData;
	
	public void Start () {
		carData = (CarDataScript) FindObjectOfType(typeof(CarDataScript));
	}
	
	public void FixedUpdate () {
		Quaternion rotation = gameObject.transform.rotation;
		Vector3 eulerAngles = rotation.eulerAngles;
		eulerAngles.z = -1.6f*carData.GetPlayerRotationTotal();
		rotation.eulerAngles = eulerAngles;
		gameObject.transform.rotation = rotation;
	}
}
