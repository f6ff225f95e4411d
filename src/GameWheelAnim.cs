/*
 * Spins an object in local space on whichever of x, y and z are enabled. Each physics step adds
 * the axis speed to a stored angle and wraps it with % 360.
 */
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
			// Turn 359.5 plus speed 1 gives 360.5, which wraps to 0.5; a negative speed gives
			// negative remainders, which eulerAngles accepts.
			turn = turn % 360;
			Quaternion rotation = gameObject.transform.localRotation;
			Vector3 eulerAngles = rotation.eulerAngles;
			eulerAngles.x = turn;
			rotation.eulerAngles = eulerAngles;
			gameObject.transform.localRotation = rotation;
		}
		
		if (y) {
			turnY += turnSpeedY;
			turnY = turnY % 360;
			Quaternion rotation = gameObject.transform.localRotation;
			Vector3 eulerAngles = rotation.eulerAngles;
			eulerAngles.y = turnY;
			rotation.eulerAngles = eulerAngles;
			gameObject.transform.localRotation = rotation;
		}
		
		if (z) {
			turnZ += turnSpeedZ;
			turnZ = turnZ % 360;
			Quaternion rotation = gameObject.transform.localRotation;
			Vector3 eulerAngles = rotation.eulerAngles;
			eulerAngles.z = turnZ;
			rotation.eulerAngles = eulerAngles;
			gameObject.transform.localRotation = rotation;
		}
	}
}
