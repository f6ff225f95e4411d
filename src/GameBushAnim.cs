/*
 * Scrolls an object toward the viewer by the car's speed each physics step while drifting it along
 * x by force, and returns it to its start position once x passes 200 or z drops below -9.
 */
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
		Vector3 position = gameObject.transform.position;
		position.z -= carData.GetActualSpeed();
		gameObject.transform.position = position;
		
		position = gameObject.transform.position;
		position.x += force;
		gameObject.transform.position = position;
		
		if (gameObject.transform.position.x > 200 || gameObject.transform.position.z < (-9)) resetEverything();
	}
}
