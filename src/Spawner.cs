/*
 * Holds the round's shared state as statics: the tool codes and selected tool, the hit count, the
 * round-over flag and two police flags, all reset in Start. Each frame, Update activates the
 * character sprite for the current hit count. On the seventh hit it starts a police sequence that
 * plays a sound, moves policeSprite[0] along negative z, swaps it for policeSprite[1], and ends
 * after two seconds through PoliceLogic.
 */
using UnityEngine;
using System.Collections;

public class Spawner : MonoBehaviour
{
    /// <summary>
    /// CameraTouch and Gullu compare these codes against SelectedTool, so each value must stay
    /// distinct.
    /// </summary>
    public static int Tommato = 1;
    public static int Stike = 2;
    public static int Stone = 3;
    public static int Punch = 4;
    public static int Egg = 5;
	public static int Jutti = 0;
    public static int SelectedTool = Jutti;

    public static bool IsTurnsUp = false;
    public static int hitsOnGullu = 0;
	
	public static bool IsPoliceApear = false;
	
	public static bool isPoliceVisible = false;
	
	public AudioClip AudioPolice;
	
	public GameObject[] gulluSprite;
	public GameObject[] policeSprite;
	
	private bool IsAudioPlaying;
    // Use this for initialization
    void Start()
    {
		// Statics outlive scene loads, so Start resets them for a new round.
		isPoliceVisible = false;
		IsPoliceApear = false;
        IsTurnsUp = false;
        hitsOnGullu = 0;
        SelectedTool = Jutti;
    }
	
	void Update () {
		int len = gulluSprite.Length;
		if (len <= 6) {
			// At zero hits only the idle sprite shows; other counts only activate a sprite and
			// rely on Gullu to hide the previous one.
			if (hitsOnGullu == 0) {
				gulluSprite[0].SetActive(true);
				for(int i=1;i<len;i++){
					gulluSprite [i].SetActive(false);
				}
			}			
			if (hitsOnGullu == 1 || hitsOnGullu == 2) {			
				gulluSprite [1].SetActive(true);
			} else if (hitsOnGullu == 3 || hitsOnGullu == 4) {			
				gulluSprite [2].SetActive(true);
			} else if (hitsOnGullu == 5 || hitsOnGullu == 6) {		
				IsAudioPlaying = false;
				if(audio.isPlaying){
					audio.Stop();
				}
				gulluSprite [3].SetActive(true);
			} else if (hitsOnGullu == 7 || hitsOnGullu == 8) {
				
				gulluSprite [4].SetActive(true);
				
				// IsPoliceApear clears after two seconds, but isPoliceVisible stays true until a
				// reload or a new scene, so a count of 7 triggers the police once per round.
				if (hitsOnGullu == 7 && !IsPoliceApear && !isPoliceVisible) {
					isPoliceVisible = true;
					IsPoliceApear = true;
					if(MainMenu.Vol && !IsAudioPlaying){
						IsAudioPlaying = true;
						audio.PlayOneShot(AudioPolice);
					}
					StartCoroutine(PoliceLogic(2f));
				}
			} else if (hitsOnGullu == 9 || hitsOnGullu == 10) {
			
				gulluSprite [5].SetActive(true);
			}
		}
		
		if (IsPoliceApear) {
			policeSprite [0].SetActive (IsPoliceApear);
			policeSprite [0].transform.position = new Vector3 (policeSprite [0].transform.position.x, policeSprite [0].transform.position.y, 
				policeSprite [0].transform.position.z - 0.5f * Time.deltaTime);
			// Moving at 0.5 units per second from z 0, the sprite reaches -0.52 after about 1.04
			// seconds and is swapped for the second sprite. When PoliceLogic ends the sequence,
			// the else branch returns z to 0 and hides both sprites.
			if(policeSprite [0].transform.position.z <= -0.52f){
				policeSprite [0].SetActive (!IsPoliceApear);
				policeSprite [1].SetActive (IsPoliceApear);
			}
		} else {
			policeSprite [0].transform.position = new Vector3 (policeSprite [0].transform.position.x, 
				policeSprite [0].transform.position.y, 0);
			policeSprite [0].SetActive (IsPoliceApear);
			policeSprite [1].SetActive (IsPoliceApear);
		}
		
    }
	IEnumerator PoliceLogic(float wait){
		yield return new WaitForSeconds(wait);
		IsPoliceApear = false;
		IsAudioPlaying = false;
	}
}
