/*
 * Moves an object in local space by fixed forceX, forceY and forceZ amounts each physics step,
 * regardless of car speed. It returns the object to its starting local pose when z or y passes a
 * configured bound, and a bound set to zero is off.
 */
using UnityEngine;

[System.Serializable]
public class GameIndependentAnim : MonoBehaviour {
	public float forceX;
	public float forceY;
	public float forceZ;
	
	public float m_x;
	public float m_y;
	public float m_z;
	public float minus_m_x;
	public float minus_m_y;
	public float minus_m_z;
	
	private Vector3 startPos;
	private Quaternion startRot;
	
	public void Start () {
		startPos = transform.localPosition;
		startRot = transform.localRotation;
	}
	
	public void resetEverything () {
		// Overshoot past minus_m_z is read before the reset and then added back, so at local z 7
		// with minus_m_z 5 the object lands at its start z plus 2.
		float overshoot = gameObject.transform.localPosition.z - minus_m_z;
		transform.localPosition = startPos;
		transform.localRotation = startRot;
		if (minus_m_z != 0) {
			Vector3 position = gameObject.transform.localPosition;
			position.z += overshoot;
			gameObject.transform.localPosition = position;
		}
	}
	
	public void FixedUpdate () {
		Vector3 position = gameObject.transform.localPosition;
		// Each axis subtracts its force, so positive forces move the object toward the negative
		// end of that axis.
		position.z -= forceZ;
		gameObject.transform.localPosition = position;
		
		position = gameObject.transform.localPosition;
		position.x -= forceX;
		gameObject.transform.localPosition = position;
		
		position = gameObject.transform.localPosition;
		position.y -= forceY;
		gameObject.transform.localPosition = position;
		
		if (gameObject.transform.localPosition.z <= m_z && m_z != 0) resetEverything();
		if (gameObject.transform.localPosition.y >= minus_m_y && minus_m_y != 0) resetEverything();
		if (gameObject.transform.localPosition.z >= minus_m_z && minus_m_z != 0) resetEverything();
	}
}
