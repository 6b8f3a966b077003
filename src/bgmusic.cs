/*
 * Every frame, restarts the background audio whenever it stops while MainMenu.Vol is true, and
 * otherwise stops it.
 */
using UnityEngine;

public class bgmusic : MonoBehaviour {

public AudioClip bgmusicaud;
public float clipLength;

	void Update () {
		if (MainMenu.Vol == true) {
			if (!audio.isPlaying){
				audio.PlayOneShot(bgmusicaud, 0.5F);
				audio.Play();
			}
		}
		else {
			audio.Stop();
		}
	}
}
