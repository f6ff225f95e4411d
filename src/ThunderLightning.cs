/*
 * Flashes this object's light for 0.2 s with a thunder clip when the fixed-step clock hits an
 * exact nonzero multiple of 33 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ThunderLightning : MonoBehaviour
{
	private bool signal;
	public AudioClip so_thunder;
	
	public virtual void  Update ()
	{
		if ((Time.fixedTime % 33) == 0 && !signal )
		{
			if (Time.fixedTime != 0)
				StartCoroutine("Flash");
			signal = true;
		}
		if ((Time.fixedTime % 33) != 0)
			signal = false;
	}
	
	public virtual IEnumerator Flash ()
	{
		gameObject.light.enabled = true;
		audio.PlayOneShot(so_thunder);
		yield return new WaitForSeconds (0.2f);
		gameObject.light.enabled = false;
	}
}
