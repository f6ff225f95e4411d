using UnityEngine;

[System.Serializable]
public class GameWheelAnim : MonoBehaviour {
	public float turnSpeed = 1;
	public float turnSpeedY = 1;
	public float turnSpeedZ = 1;
	
	public bool x = true;
	public bool y;
	public bool z;
	
	private float turn = 1;
	private float turnY = 1;
	private float turnZ = 1;
	
	public void FixedUpdate () {
		if (x) {
			turn += turnSpeed;
			turn = turn % 360;
			float xRot = turn;
			Quaternion eulerChange = gameObject.transform.localRotation;
			Vector3 tempEuler = eulerChange.eulerAngles;
			tempEuler.x = xRot;
			eulerChange.eulerAngles = tempEuler;		
			gameObject.transform.localRotation = eulerChange;
		}
		
		if (y) {
			turnY += turnSpeedY;
			turnY = turnY % 360;
			float yRot = turnY;
			Quaternion eulerChange0 = gameObject.transform.localRotation;
			Vector3 tempEuler0 = eulerChange0.eulerAngles;
			tempEuler0.y = yRot;
			eulerChange0.eulerAngles = tempEuler0;		
			gameObject.transform.localRotation = eulerChange0;
		}
		
		if (z) {
			turnZ += turnSpeedZ;
			turnZ = turnZ % 360;
			float zRot = turnZ;
			Quaternion eulerChange1 = gameObject.transform.localRotation;
			Vector3 tempEuler1 = eulerChange1.eulerAngles;
			tempEuler1.z = zRot;
			eulerChange1.eulerAngles = tempEuler1;		
			gameObject.transform.localRotation = eulerChange1;
		}
	}
}
