// The host: plays the player's part. It builds each level's objects (what a scene file would hold),
// loads Splash and runs frames on the typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program {
	public static void Main() {
		Run(Console.In);
	}

	public static void Run(TextReader input) {
		// The invariant culture makes float.TryParse read "wait 1.9" with a dot, and makes the
		// stubs print Rect numbers with dots on any machine.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// Engine.Load runs the entry for the name it is given, and each entry builds that level's
		// objects, which register themselves with the engine as they are constructed.
		Engine.levels = new Dictionary<string, Action> {
			["Splash"] = () => Add<SplashScreen>(new GameObject("SplashScreen")),
			["Menu"] = () => {
				Add<MainMenu>(new GameObject("MainMenu"));
				Music();
				Add<AdvertisementManager>(new GameObject("AdvertisementManager"));
			},
			["AboutUs"] = () => Add<AboutUs>(new GameObject("AboutUs")),
			["Level1"] = Level1,
			["GameOver"] = () => {
				var gameOver = new GameObject("GameOver");
				gameOver.AddComponent<AudioSource>().clip = Add<GameOver>(gameOver).bgSound;
			},
		};
		// This is cleared so that a later Run in the same process, as each test does, is not ended
		// by the quit of an earlier one.
		Engine.quit = false;
		Engine.Load("Splash");
		// This gives the splash its first frame before any command is read.
		Engine.Frame(null);
		string line;
		while (!Engine.quit && (line = input.ReadLine()) != null) {
			switch (line.Split(' ', StringSplitOptions.RemoveEmptyEntries)) {
				case ["click", var x, var y] when float.TryParse(x, out float px) && float.TryParse(y, out float py):
					Frames(1, new Vector3(px, py, 0));
					break;
				case ["wait", var s] when float.TryParse(s, out float seconds):
					// Frames are 0.02 seconds each, so wait 2 runs 100 frames, wait 0.1 runs 5,
					// and a wait under 0.01 runs none.
					Frames((int)Math.Round(seconds / Time.deltaTime), null);
					break;
				case ["screen"]:
					// Prints the GUI calls of the last frame, then the names of the active objects
					// in the order they were created.
					Engine.drawn.ForEach(Console.WriteLine);
					Console.WriteLine("objects: " + string.Join(", ", Engine.Active.Select(o => o.name)));
					break;
				case ["quit"]:
					Application.Quit();
					break;
				default:
					Console.WriteLine("usage: click X Y | wait S | screen | quit");
					break;
			}
		}
	}

	// Runs frames, the click in the first; a level loaded by the last one gets its first frame too.
	static void Frames(int count, Vector3? click) {
		bool loaded = false;
		for (int i = 0; i < count && !Engine.quit; i++) {
			loaded = Engine.Frame(i == 0 ? click : null);
		}
		// The extra frame runs the new level's Start and OnGUI, so a screen command that follows
		// shows that level.
		if (loaded) Engine.Frame(null);
	}

	static void Level1() {
		// Tagged so that Camera.mainCamera finds it.
		var camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		var touch = Add<CameraTouch>(camera);
		touch.powerTexture = Blank<Texture>("powerTexture", 10);
		touch.moveTexture = Blank<Texture>("moveTexture", 6);
		var sprites = Hidden("gulluSprite", 6);
		// The collider spans x 400 to 620 and y 100 to 460, measured from the top left, so the
		// point 500 300 falls inside it.
		var gulluObject = new GameObject("Gullu") { tag = "gullu", collider = new Rect(400, 100, 220, 360) };
		var gullu = Add<Gullu>(gulluObject);
		gulluObject.AddComponent<AudioSource>();
		gullu.gulluSprite = sprites;
		gullu.JuttiArray = Hidden("JuttiArray", 10);
		gullu.EggArray = Hidden("EggArray", 10);
		gullu.StoneArray = Hidden("StoneArray", 10);
		gullu.StickArray = Hidden("StickArray", 10);
		gullu.PunchArray = Hidden("PunchArray", 10);
		gullu.TomattoArray = Hidden("TomattoArray", 10);
		var spawnerObject = new GameObject("Spawner");
		var spawner = Add<Spawner>(spawnerObject);
		spawnerObject.AddComponent<AudioSource>();
		// Gullu and Spawner share this one sprite array.
		spawner.gulluSprite = sprites;
		spawner.policeSprite = Hidden("policeSprite", 2);
		Music();
		Add<AdvertisementManager>(new GameObject("AdvertisementManager"));
	}

	static void Music() {
		var music = new GameObject("bgmusic");
		music.AddComponent<AudioSource>().clip = Add<bgmusic>(music).bgmusicaud;
	}

	// Adds the script with a blank placeholder, named after its field, in each GUIStyle, Texture and AudioClip field.
	static T Add<T>(GameObject owner) where T : MonoBehaviour, new() {
		var script = owner.AddComponent<T>();
		foreach (var field in typeof(T).GetFields()) {
			if (field.FieldType == typeof(GUIStyle) || field.FieldType == typeof(Texture) || field.FieldType == typeof(AudioClip)) {
				// Each of the three types has a constructor that takes a name, so drawn lines and
				// sounds show the field's name.
				field.SetValue(script, Activator.CreateInstance(field.FieldType, field.Name));
			}
		}
		return script;
	}

	static T[] Blank<T>(string field, int count) {
		// The names carry the index: Blank("powerTexture", 10) gives powerTexture0 to
		// powerTexture9.
		return Enumerable.Range(0, count).Select(i => (T)Activator.CreateInstance(typeof(T), field + i)).ToArray();
	}

	static GameObject[] Hidden(string field, int count) {
		var items = Blank<GameObject>(field, count);
		// Inactive objects run no scripts and stay out of the screen listing until something calls
		// SetActive(true).
		foreach (var item in items) item.SetActive(false);
		return items;
	}
}
