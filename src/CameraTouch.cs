/*
 * Turns taps into hits and draws the in-game HUD. Update casts a ray from the mouse position
 * through the main camera and sets the static IsHitted flag when it strikes any collider, but only
 * while Gullu.isHitEnabled allows it and the menu panel is closed. Gullu and the Selected_ scripts
 * read that flag, and Gullu clears it. OnGUI draws six tool buttons that write
 * Spawner.SelectedTool, a power bar and hit counter driven by Spawner.hitsOnGullu, and a menu
 * panel whose reload button resets Spawner's shared statics.
 */
using UnityEngine;

public class CameraTouch : MonoBehaviour {

	Vector3 scale;
	GUISkin skin;
	/// <summary>
	/// True while the menu panel is open; it blocks taps in Update and tool selection in OnGUI.
	/// </summary>
	private bool GuiOn;
	public Texture[] powerTexture;
	public Texture[] moveTexture;
	public GUIStyle btnJutti;
	public GUIStyle btnEgg;
	public GUIStyle btnStike;
	public GUIStyle btnStone;
	public GUIStyle btnPunch;
	public GUIStyle btnTommato;
	public GUIStyle btnMenu;
	public GUIStyle btnEmpty;
	public GUIStyle labelStyle;
	public GUIStyle bgAlert;
	public GUIStyle btn_alert_Menu;
	public GUIStyle btn_alert_Music;
	public GUIStyle btn_alert_sound;
	public GUIStyle btn_alert_Reload;
	public Camera myCam;
	private RaycastHit hit;
	public static bool IsHitted;
	private int powerIndex;
	
	private float originalWidth = 1024;
	private float originalHeight = 768;
	// Use this for initialization
	void Start () {
		GuiOn = false;
		IsHitted = false;
		// Statics outlive scene loads, so the gate is reopened here in case a previous round left
		// it false.
		Gullu.isHitEnabled = true;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0) && Gullu.isHitEnabled && !GuiOn) {
			Ray cameraRay = Camera.mainCamera.ScreenPointToRay(Input.mousePosition);
			// Any collider counts as a hit; the struck object is not checked.
			if (Physics.Raycast(cameraRay, out hit)) {
				IsHitted = true;
				Debug.Log("HITTED"+IsHitted);
			}
		}
		
	}
	
	void OnGUI()
    {
        // Maps the fixed 1024x768 layout to the screen; on 2048x1536 every rect is drawn at twice
        // its size.
        scale.x =Screen.width/originalWidth; // calculate hor scale
        scale.y =Screen.height/originalHeight; // calculate vert scale
		scale.z = 1;
		var svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		
		// GUI.Button is evaluated before the GuiOn test, so the button is still drawn and can be
		// clicked while the panel is open, but the selection is ignored.
		if (GUI.Button(new Rect(originalWidth - 130,originalHeight - 270 , 120,164),"",btnStone) && GuiOn==false) {            
            Spawner.SelectedTool = Spawner.Stone;
			Debug.Log("Stone");
        }
		if (GUI.Button(new Rect(originalWidth/2 + 230,originalHeight - 190,135,176),"",btnPunch) && GuiOn==false) {            
            Spawner.SelectedTool = Spawner.Punch;
			Debug.Log("btnPunch");
        }
		if (GUI.Button(new Rect(originalWidth/2 + 100,originalHeight - 290,145,190),"",btnStike) && GuiOn==false) {            
            Spawner.SelectedTool = Spawner.Stike;
			Debug.Log ("btnStike");
        }
		if (GUI.Button(new Rect(310,originalHeight - 290 , 135,190),"",btnTommato) && GuiOn==false) {            
            Spawner.SelectedTool = Spawner.Tommato;
			Debug.Log ("btnTommato");
        }
		if (GUI.Button(new Rect(190,originalHeight - 190 , 125,176),"",btnJutti) && GuiOn==false) {            
            Spawner.SelectedTool = Spawner.Jutti;
			Debug.Log ("btnJutti");
        }
		if (GUI.Button(new Rect(90,originalHeight - 270 , 115,164),"",btnEgg) && GuiOn==false) {            
            Spawner.SelectedTool = Spawner.Egg;
			Debug.Log ("btnEgg");
        }
		
		if (GUI.Button(new Rect(0,originalHeight - 140,110,164),"",btnMenu)) {            
            GuiOn = true;
        }
		GUI.Label (new Rect(originalWidth - 150,30,132,35),"Power",btnEmpty);
		// The power texture index is hits minus one, clamped at 0: 0 and 1 hits both show
		// powerTexture[0], and 10 hits shows [9], so ten textures are needed. The move art uses
		// integer halving: 7 hits gives moveTexture[3] and 10 gives [5], so six are needed.
		if (Spawner.hitsOnGullu<=10) {
			powerIndex = Spawner.hitsOnGullu-1;
			if (powerIndex < 0) {
				powerIndex = 0;
			}
			GUI.Box(new Rect(originalWidth - 150,70,132,35),powerTexture[powerIndex],btnEmpty);
            GUI.Box(new Rect(0,0,170,183),moveTexture[Spawner.hitsOnGullu/2],btnEmpty);
			GUI.Label(new Rect(0,30, 110, 145),Spawner.hitsOnGullu+"",labelStyle);
		}
		
		if (GuiOn) {
			GUI.Box(new Rect(28,190,270,310),string.Empty, bgAlert);
			
			if (GUI.Button(new Rect(105,280,120,70),string.Empty, btn_alert_Menu)) {
				Application.LoadLevel("Menu");
			}
			// Reload resets the round in place without reloading the scene; SelectedTool is kept,
			// and Spawner.Update then sees zero hits and shows the idle sprite.
			if (GUI.Button(new Rect(140,400,47,43),string.Empty, btn_alert_Reload)) {
				Spawner.IsTurnsUp = false;
				Spawner.hitsOnGullu = 0;
				Spawner.IsPoliceApear = false;
				Spawner.isPoliceVisible = false;
				GuiOn = false;
			}
		}
		
	}
	
}
