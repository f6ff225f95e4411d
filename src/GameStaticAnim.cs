using UnityEngine;

[System.Serializable]
public class GameStaticAnim : MonoBehaviour {
	public GameObject explosion;
	public bool destroyThis;
	public bool destroyOther;
	
	public float m_x;
	public float m_y;
	public float m_z;
	public float minus_m_z;
	
	private GameObject ship;
	
	private Vector3 startPos;
	private Quaternion startRot;
	private float s_y;
	private ContactPoint contact;
	private GameObject thisExplosion;
	private CarDataScript carData;
	
	public void Start () {
		s_y = gameObject.transform.position.y;
		startPos = transform.position;
		startRot = transform.rotation;
		carData = (CarDataScript) FindObjectOfType(typeof(CarDataScript));
	}
	
	public void resetEverything () {
		float overshoot = gameObject.transform.position.z - minus_m_z;
		transform.position = startPos;
		transform.rotation = startRot;
		float zVal0 = gameObject.transform.position.z + overshoot;
		Vector3 tempPos0 = gameObject.transform.position;
		tempPos0.z = zVal0;
		gameObject.transform.position = tempPos0;
	}
	
	public void FixedUpdate () {
		float zVal = gameObject.transform.position.z-carData.GetActualSpeed();
		Vector3 tempPos = gameObject.transform.position;
		tempPos.z = zVal;
		gameObject.transform.position = tempPos;
		
		if (gameObject.transform.position.z <= minus_m_z)	resetEverything();
	}
	
	public void OnCollisionEnter (Collision collision) {
		
		if (destroyOther && collision.gameObject != null) Destroy(collision.gameObject);
		if (destroyThis) Destroy(gameObject);
	}
}
