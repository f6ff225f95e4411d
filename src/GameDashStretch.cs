/*
 * Sizes the GUI texture once at start from screen fractions, so x 0.5 on a 1024-pixel-wide screen
 * puts its left edge at pixel 512.
 */
using UnityEngine;

[System.Serializable]
public class GameDashStretch : MonoBehaviour {
	public float x;
	public float y;
	public float width;
	public float height;
	
	public void Start () {
		gameObject.guiTexture.pixelInset = new Rect(x*Screen.width,y*Screen.height,width*Screen.width,height*Screen.height);
	}
}
