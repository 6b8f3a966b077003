using UnityEngine;
using System.Collections;

public class SplashScreen : MonoBehaviour {

	public GUIStyle bgSplash;
	
	Vector3 scale;
	GUISkin skin;
	
	private float originalWidth = 1024;
	private float originalHeight = 768;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// This starts a coroutine every frame, and the first to finish after 2 s loads Menu.
		StartCoroutine(LoadMenu(2.0f));
	}
	
	IEnumerator LoadMenu(float wait){
		yield return new WaitForSeconds(wait);
		Application.LoadLevel("Menu");
	}
}
