/*
 * Draws the main menu on a fixed 1024x768 layout scaled to the screen. Its buttons load the Level1
 * and AboutUs scenes, quit the application, and toggle sound. The static Vol flag it toggles is
 * checked by the game, game-over and tool scripts before they play audio, and it keeps its value
 * across scene loads.
 */
using UnityEngine;



public class MainMenu : MonoBehaviour {
	
	  
	Vector3 scale;
	GUISkin skin;
	
	public AudioClip bgClip;
	
	public Texture volume;
	public Texture VolumeOn;
	public Texture VolumeOff;
	public Texture btnSoundTexture;
	
	public GUIStyle hangBar;
	public GUIStyle menuBackground;
	public GUIStyle btnPlay;
	public GUIStyle btnAbout;
	public GUIStyle btnQuit;
	public GUIStyle btnEmpty;
	
	private float originalWidth = 1024;
	private float originalHeight = 768;
	
	public static bool Vol = true;
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnGUI(){
		// The scale factors map the layout to the screen; 1280x720 gives 1.25 by 0.9375.
		scale.x =Screen.width/originalWidth; // calculate hor scale
		scale.y =Screen.height/originalHeight; // calculate vert scale
		scale.z = 1;
		var svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		
		GUI.Box ( new Rect (0,0,originalWidth,originalHeight),string.Empty,menuBackground);
		GUI.Box ( new Rect (originalWidth/2+80,0,32,514),string.Empty,hangBar);
		GUI.Box ( new Rect (originalWidth/2+340,0,32,520),string.Empty,hangBar);
		if (GUI.Button (new Rect(originalWidth/2 + 10, originalHeight/2 + 63 ,430,164),"",btnPlay)) {
			Application.LoadLevel("Level1");
		}
		if (GUI.Button (new Rect(originalWidth/2 + 104, 130 ,250,120),"",btnAbout)) {
			Application.LoadLevel("AboutUs");
		}
		// The icon is chosen from Vol on every pass, so it matches the setting right after a
		// toggle.
		if (Vol) {
			volume = VolumeOn;
		} else {
			volume = VolumeOff;
		}
		if (GUI.Button (new Rect(originalWidth-120,80,120,54),volume,btnEmpty)) {
			Vol = !Vol;
		}
        if (GUI.Button (new Rect(originalWidth/2 + 140,originalHeight/2 - 70,175,77),"",btnQuit)) {
			Application.Quit();
		}
		
		GUI.matrix = svMat;
	}
}
