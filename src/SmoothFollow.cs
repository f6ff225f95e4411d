/*
 * Keeps the camera distance behind target and height above it, easing its yaw and height toward
 * the target's each frame and then aiming at it; the target's pitch and roll are ignored.
 */
using UnityEngine;

[System.Serializable]
public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance = 10;
	public float height = 5;
	public float heightDamping = 2;
	public float rotationDamping = 3;
	
	public virtual void  LateUpdate ()
	{
		
		if (!target)
			return;
		
		// Calculate the current rotation angles
		var wantedRotationAngle = target.eulerAngles.y;
		var wantedHeight = target.position.y + height;
		
		var currentRotationAngle = transform.eulerAngles.y;
		var currentHeight = transform.position.y;
		
		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		
		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		// Convert the angle into a rotation
		var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		var v3 = target.position - (currentRotation * Vector3.forward * distance);
		v3.y = currentHeight;
		transform.position = v3;
		
		// Always look at the target
		transform.LookAt (target);
	}
}
