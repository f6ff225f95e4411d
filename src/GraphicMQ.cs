/*
 * Removes this object when a stored graphics level is below 1.
 */
using UnityEngine;

[System.Serializable]
public class GraphicMQ : MonoBehaviour {
	public void Start () {
		if (PlayerPrefs.HasKey("pr_graphic") && PlayerPrefs.GetInt("pr_graphic") < 1) Destroy(gameObject);
	}
}
