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
		float overshoot = gameObject.transform.localPosition.z - minus_m_z;
		transform.localPosition = startPos;
		transform.localRotation = startRot;
		if (minus_m_z != 0) {
			float zVal0 = gameObject.transform.localPosition.z + overshoot;
			Vector3 tempPos0 = gameObject.transform.localPosition;
			tempPos0.z = zVal0;
			gameObject.transform.localPosition = tempPos0;
		}
	}
	
	public void FixedUpdate () {
		float zVal1 = gameObject.transform.localPosition.z-forceZ;
		Vector3 tempPos1 = gameObject.transform.localPosition;
		tempPos1.z = zVal1;
		gameObject.transform.localPosition = tempPos1;
		
		float xVal0 = gameObject.transform.localPosition.x-forceX;
		Vector3 tempPos2 = gameObject.transform.localPosition;
		tempPos2.x = xVal0;
		gameObject.transform.localPosition = tempPos2;
		
		float yVal0 = gameObject.transform.localPosition.y-forceY;
		Vector3 tempPos3 = gameObject.transform.localPosition;
		tempPos3.y = yVal0;
		gameObject.transform.localPosition = tempPos3;
		
		if (gameObject.transform.localPosition.z <= m_z && m_z != 0) resetEverything();
		if (gameObject.transform.localPosition.y >= minus_m_y && minus_m_y != 0) resetEverything();
		if (gameObject.transform.localPosition.z >= minus_m_z && minus_m_z != 0) resetEverything();
	}
}
