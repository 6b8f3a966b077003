using UnityEngine;

public class AboutUs : MonoBehaviour {

	Vector3 scale;
	GUISkin skin;
	public GUIStyle aboutBackground;
	public GUIStyle btnMainMenu;
	
	private float originalWidth = 1024;
	private float originalHeight = 768;
	
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Layout uses a 1024x768 reference screen and the GUI matrix scales it, so on a 2048x1536
	/// screen every rect draws at double size.
	/// </summary>
	void OnGUI(){
		scale.x =Screen.width/originalWidth; // calculate hor scale
		scale.y =Screen.height/originalHeight; // calculate vert scale
		scale.z = 1;
		var svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		 
		GUI.Box ( new Rect (0,0,originalWidth,originalHeight),string.Empty,aboutBackground);
		if (GUI.Button (new Rect(10,originalHeight-100,170,80),"",btnMainMenu)) {
			Application.LoadLevel("Menu");
		}
		// Put back the saved matrix so later GUI code draws unscaled.
		GUI.matrix = svMat;
	}
}
