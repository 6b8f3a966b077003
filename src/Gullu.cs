/*
 * Reacts to each tap registered by CameraTouch. When IsHitted is set, Update adds the hit to
 * Spawner.hitsOnGullu, hides character sprites, shows the selected tool's object for that hit,
 * clears the flag, and blocks taps for 0.7 seconds through HitLogic. Spawner.Update then re-shows
 * the sprite for the new count, so the two scripts share the sprite state. Once Spawner.IsTurnsUp
 * is true, a one-second wait leads to the GameOver scene.
 */
using System.Collections.Generic;
using UnityEngine;


using System.Collections;

public class Gullu : MonoBehaviour { 
	
	/// <summary>
	/// A static gate read by CameraTouch; it is false from a hit until HitLogic's delay ends.
	/// </summary>
	public static bool isHitEnabled = true;
    public AudioClip AudioJutta;
    public AudioClip AudioStone;
    public AudioClip AudioTommato;
    public AudioClip AudioStike;
    public AudioClip AudioPunch;
    public AudioClip AudioEgg;
    /// <summary>
    /// Each tool array is indexed by the hit count minus one, so a full round of ten hits needs ten
    /// entries per array.
    /// </summary>
    public GameObject[] JuttiArray;
    public GameObject[] EggArray;
    public GameObject[] StoneArray;
    public GameObject[] StickArray;
    public GameObject[] PunchArray;
    public GameObject[] TomattoArray;
    public GameObject[] gulluSprite;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		GameObject[] gulluArray = GameObject.FindGameObjectsWithTag("gullu");
		// Order matters here: GulluAction increments the count before SelectedObject uses it as an
		// index, and clearing IsHitted stops the same tap from being counted again on the next
		// frame.
		if (CameraTouch.IsHitted) {
			GulluAction();
			SelectedObject();
			CameraTouch.IsHitted =false;
			isHitEnabled = false;
			StartCoroutine(HitLogic(0.7f));
		} 
		if (Spawner.IsTurnsUp) {
			StartCoroutine(WaitScreen(1.0f));
		}
	}
	
	void GulluAction(){
		if (!Spawner.IsTurnsUp) {
			// The count rises by one per hit. The tenth tap sets IsTurnsUp, so the sprite changes
			// below are skipped and later taps are ignored.
			if (Spawner.hitsOnGullu <= 10) {
				Spawner.hitsOnGullu = Spawner.hitsOnGullu + 1;
				if (Spawner.hitsOnGullu==10) {
					Spawner.IsTurnsUp =true;
				}
			}
			if (!Spawner.IsTurnsUp) {
				// hit is the zero-based number of this tap; the first tap gives 0 and hides every
				// sprite, including the idle one at index 0.
				int hit = Spawner.hitsOnGullu - 1;
				if (Spawner.hitsOnGullu <= 10) {
					Debug.Log ("Gullu Nu Pe Gai!" + Spawner.hitsOnGullu);
					int len = gulluSprite.Length;
					// Index 5 is used below, so the later branches need exactly six sprites
					// assigned.
					if (len <= 6) {
						if (hit == 0) {
							gulluSprite[0].SetActive (false);
							
							for (int i = 1; i < len; i++) {
								gulluSprite [i].SetActive (false);
							}
						}	
						
						// On the third tap, hit is 2, which hides gulluSprite[1]; Spawner then
						// shows gulluSprite[2] for a count of 3.
						if (hit == 1 || hit == 2) {	
							gulluSprite [1].SetActive (false);
						} else if (hit == 3 || hit == 4) {					
							gulluSprite [2].SetActive (false);
						} else if (hit == 5 || hit == 6) {			
							gulluSprite [3].SetActive (false);
						} else if (hit == 7 || hit == 8) {	
							gulluSprite [4].SetActive (false);
						} else if (hit == 9 || hit == 10 )	{
							gulluSprite [5].SetActive (false);
						}
					}
				}
			
		}
		}
	}
     /// <summary>
     /// Plays the selected tool's sound if MainMenu.Vol is on and shows that tool's object for this
     /// hit number. It then hides the object after a tool-specific delay of 0.4 to 0.7 seconds. An
     /// unmatched SelectedTool does nothing.
     /// </summary>
     void SelectedObject()
     {
          if (Spawner.SelectedTool == Spawner.Jutti) {
               if (MainMenu.Vol) {
                    audio.PlayOneShot (AudioJutta);
               }
               JuttiArray [Spawner.hitsOnGullu - 1].SetActive (true);
               StartCoroutine(HideTool (0.7f));

          } else if (Spawner.SelectedTool == Spawner.Egg) {
               if (MainMenu.Vol) {
                    audio.PlayOneShot (AudioEgg);
               }
               EggArray [Spawner.hitsOnGullu - 1].SetActive (true);
               StartCoroutine(HideTool (0.5f));
          } else if (Spawner.SelectedTool == Spawner.Stike) {
				if (MainMenu.Vol) {
                    audio.PlayOneShot (AudioStike);
               }
               StickArray [Spawner.hitsOnGullu - 1].SetActive (true);
               StartCoroutine(HideTool (0.4f));
          }
		  
		  else if (Spawner.SelectedTool == Spawner.Stone) {
				if (MainMenu.Vol) {
                    audio.PlayOneShot (AudioStone);
               }
               StoneArray [Spawner.hitsOnGullu - 1].SetActive (true);
               StartCoroutine(HideTool (0.5f));
          }
		  
		  else if (Spawner.SelectedTool == Spawner.Punch) {
				if (MainMenu.Vol) {
                    audio.PlayOneShot (AudioPunch);
               }
               PunchArray [Spawner.hitsOnGullu - 1].SetActive (true);
               StartCoroutine(HideTool (0.5f));
          }
		  else if (Spawner.SelectedTool == Spawner.Tommato) {
				if (MainMenu.Vol) {
                    audio.PlayOneShot (AudioTommato);
               }
               TomattoArray [Spawner.hitsOnGullu - 1].SetActive (true);
 			   StartCoroutine(HideTool(0.7f));
          }
     }
	
	/// <summary>
	/// hitsOnGullu is read after the wait, so if it was reset to 0 in the meantime, the loop runs
	/// zero times. Each pass deactivates the same index in all six arrays.
	/// </summary>
	IEnumerator HideTool(float wait){
		yield return new WaitForSeconds(wait);
		for(int i=0;i<Spawner.hitsOnGullu;i++)
		{
			JuttiArray[Spawner.hitsOnGullu-1].SetActive(false);
			EggArray[Spawner.hitsOnGullu-1].SetActive(false);
			StickArray[Spawner.hitsOnGullu-1].SetActive(false);
			StoneArray[Spawner.hitsOnGullu-1].SetActive(false);
			PunchArray[Spawner.hitsOnGullu-1].SetActive(false);
			TomattoArray[Spawner.hitsOnGullu-1].SetActive(false);
		}
		
	}	
		
		/// <summary>
		/// Update starts this on every frame while IsTurnsUp is true; the scene changes to GameOver
		/// one second later.
		/// </summary>
		IEnumerator WaitScreen(float wait){
			yield return new WaitForSeconds(wait);
			Application.LoadLevel("GameOver");
		}
		
		/// <summary>
		/// Reopens the tap gate after the delay, allowing at most one hit per 0.7 seconds.
		/// </summary>
		IEnumerator HitLogic(float wait){
			yield return new WaitForSeconds(wait);
			isHitEnabled = true;
		}
}
