/*
 * Runs a three-second start countdown: removes Start3 after one second, then reveals and removes
 * Start2 and Start1 a second each, and finally destroys itself.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class StartScr : MonoBehaviour
{
	private GameObject number;
	
	public virtual IEnumerator Start ()
	{
		number = GameObject.Find("Start3");
		yield return new WaitForSeconds (1);
		Destroy(number);
		number = GameObject.Find("Start2");
		number.renderer.enabled = true;
		yield return new WaitForSeconds (1);
		Destroy(number);
		number = GameObject.Find("Start1");
		number.renderer.enabled = true;
		yield return new WaitForSeconds (1);
		Destroy(number);
		Destroy(gameObject);
	}
}
