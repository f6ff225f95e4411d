/*
 * Plays randomly chosen clips from sounds back to back, and for each new clip writes its artist
 * and title into two text meshes and slides this object in, holds it two seconds, then slides it
 * back out. FixedUpdate drives the slide through state: 0 moving in, 1 waiting on HideBar, 2
 * moving out, 3 idle until the next clip. Tapping the object skips to another random clip and
 * restarts the slide.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MusicScript : MonoBehaviour
{
	public AudioClip[] sounds;
	private int state;
	private int i;
	private GameObject musicArtist;
	private GameObject musicTitle;
	private int pr_music_off;
	
	public virtual void  Start ()
	{
		// GetInt returns 0 when the key is absent, so music is on by default; with music off the
		// object is destroyed outside level 0, while in level 0 it stays silent and the title bar
		// still cycles.
		pr_music_off = PlayerPrefs.GetInt("pr_music_off");
		if (pr_music_off == 1 && Application.loadedLevel != 0)
			Destroy(gameObject);
		if (pr_music_off == 1 && Application.loadedLevel == 0)
		{
			audio.volume = 0;
		}
		
		musicArtist = GameObject.Find("MusicArtist");
		musicTitle = GameObject.Find("MusicTitle");
	}
	
	public virtual void  FixedUpdate ()
	{
		if (!audio.isPlaying) {
			// The upper bound is exclusive, so any clip may be drawn, including the one just
			// played; sounds needs at least one clip or sounds[i] is out of range.
			i = Random.Range(0, sounds.Length);
			SetSongTitle(i);
			audio.clip = sounds[i];
			audio.Play();
			state = 0;
		}
		else if (state < 3){
			// Moves 0.03 per fixed step, so a bar starting at 2.32 reaches 1 after 44 steps.
			if (gameObject.transform.localPosition.x > 1 &&  state == 0){
				var x = gameObject.transform.localPosition.x -0.03f;
				var v3 = gameObject.transform.localPosition; 
				v3.x = x; 
				gameObject.transform.localPosition = v3; 
			}
			else if (state == 0){
				// state becomes 1 at once so the coroutine starts only one time; no branch matches
				// in state 1, so the bar holds still until HideBar sets 2.
				StartCoroutine("HideBar");
				state = 1;
			}
			else if (gameObject.transform.localPosition.x < 2.32f && state == 2){
				var x = gameObject.transform.localPosition.x +0.03f;
				var v3 = gameObject.transform.localPosition; 
				v3.x = x; 
				gameObject.transform.localPosition = v3; 
			}
			else if (gameObject.transform.localPosition.x > 2.31f)
				state = 3;
		}
	}
	
	public virtual void  OnMouseUp ()
	{
		StopCoroutine("HideBar");
		i = Random.Range(0, sounds.Length);
		SetSongTitle(i);
		audio.clip = sounds[i];
		audio.Play();
		state = 0;
	}
	
	public virtual IEnumerator HideBar ()
	{
	    yield return new WaitForSeconds (2);
		state = 2; 
	}
	
	public virtual void  SetSongTitle (int x)
	{
		// Indices follow the order of clips in sounds; any index past 8 shows the fallback text.
		switch( x ) 
		{
			case 0:
			    ((TextMesh)musicArtist.GetComponent(typeof(TextMesh))).text = "MARLOW KEYS";
				((TextMesh)musicTitle.GetComponent(typeof(TextMesh))).text = "BEEKOO MIX";
				break;
			case 1:
			    ((TextMesh)musicArtist.GetComponent(typeof(TextMesh))).text = "TIDEBEAT";
				((TextMesh)musicTitle.GetComponent(typeof(TextMesh))).text = "TURNING INTO NORMAL";
				break;
			case 2:
			    ((TextMesh)musicArtist.GetComponent(typeof(TextMesh))).text = "NORA VALE";
				((TextMesh)musicTitle.GetComponent(typeof(TextMesh))).text = "EMERGE IN LOVE (ART NOW)";
				break;
			case 3:
			    ((TextMesh)musicArtist.GetComponent(typeof(TextMesh))).text = "OWLFIELD";
				((TextMesh)musicTitle.GetComponent(typeof(TextMesh))).text = "I DUNNO";
				break;
			case 4:
			    ((TextMesh)musicArtist.GetComponent(typeof(TextMesh))).text = "NORA VALE";
				((TextMesh)musicTitle.GetComponent(typeof(TextMesh))).text = "SPINNIN";
				break;
			case 5:
			    ((TextMesh)musicArtist.GetComponent(typeof(TextMesh))).text = "NORA VALE";
				((TextMesh)musicTitle.GetComponent(typeof(TextMesh))).text = "START AGAIN";
				break;
			case 6:
			    ((TextMesh)musicArtist.GetComponent(typeof(TextMesh))).text = "KIRI SOUND";
				((TextMesh)musicTitle.GetComponent(typeof(TextMesh))).text = "2025";
				break;
			case 7:
			    ((TextMesh)musicArtist.GetComponent(typeof(TextMesh))).text = "M. HOLT";
				((TextMesh)musicTitle.GetComponent(typeof(TextMesh))).text = "DROPS OF H2O";
				break;
			case 8:
			    ((TextMesh)musicArtist.GetComponent(typeof(TextMesh))).text = "RIVERLOOP";
				((TextMesh)musicTitle.GetComponent(typeof(TextMesh))).text = "THE HAUNTED HOTEL";
				break;
			default:
			    ((TextMesh)musicArtist.GetComponent(typeof(TextMesh))).text = "UNKNOWN";
				((TextMesh)musicTitle.GetComponent(typeof(TextMesh))).text = "UNKNOWN";
				break;
		}
	}
}
