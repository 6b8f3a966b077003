using UnityEngine;

public class GameOver : MonoBehaviour {
	
	Vector3 scale;
	GUISkin skin;
	public GUIStyle gameOverBackground;
	public GUIStyle btnMainMenu;
	public GUIStyle btnFb;
	public AudioClip bgSound;
	
	private float originalWidth = 1024;
	private float originalHeight = 768;
	
	
	void Start () {
	
		// Background music plays only when the menu's volume toggle is on. It needs an AudioSource
		// on this object.
		if(MainMenu.Vol){
			this.audio.Play();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Positions are in 1024x768 reference units and the matrix scales them to the screen.
	/// </summary>
	void OnGUI(){
		scale.x =Screen.width/originalWidth; // calculate hor scale
		scale.y =Screen.height/originalHeight; // calculate vert scale
		scale.z = 1;
		var svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		
		GUI.Box ( new Rect (0,0,originalWidth,originalHeight),string.Empty,gameOverBackground);
		if (GUI.Button (new Rect(10,originalHeight-100,170,80),"",btnMainMenu)) {
			Application.LoadLevel("Menu");
		}
		if (GUI.Button (new Rect(10, originalHeight/2 + 70 ,170,150),"",btnFb)) {
			// Opens the page in the platform's browser.
			Application.OpenURL("https://social.example/pages/game-page");
		}
		
		
		GUI.matrix = svMat;
	}
}
