/*
 * Shows the stone object indexed by the current hit count when CameraTouch reports a tap with the
 * stone tool selected. The static IsClicked latch is set on the first reported tap and is not
 * cleared here.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class Selected_Stone : MonoBehaviour {
	
	public static bool IsClicked = false ;
    public GameObject[] StoneArray;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		 
		if (CameraTouch.IsHitted) {
            Debug.Log("HITTED"+CameraTouch.IsHitted);
			if (!IsClicked) {
				IsClicked = true;
				if (Spawner.SelectedTool == Spawner.Stone) {
					StoneArray[Spawner.hitsOnGullu].SetActive(true);
				}
			}
		}
		
	}
	
	/// <summary>
	/// Waits, then deactivates the entry at hit count minus one; a count of 0 skips the loop.
	/// </summary>
	IEnumerator HideTool(float wait){
		yield return new WaitForSeconds(wait);
		for(int i=0;i<Spawner.hitsOnGullu;i++)
		{
			StoneArray[Spawner.hitsOnGullu-1].SetActive(false);
		}
	}
}
