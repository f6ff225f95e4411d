/*
 * Removes this object when a stored graphics level is below 2.
 */
using UnityEngine;

[System.Serializable]
public class GraphicHQ : MonoBehaviour {
	public void Start () {
		if (PlayerPrefs.HasKey("pr_graphic") && PlayerPrefs.GetInt("pr_graphic") < 2) Destroy(gameObject);
	}
}
