// Stand-in for the game engine's static API and value types (not the engine): what src/ and the host call.
// Screen points are measured from the top left, for the GUI and the mouse alike.
using System;

namespace UnityEngine {
	public static class Application {
		public static void LoadLevel(string name) { Engine.pending = name; }
		public static void Quit() { Console.WriteLine("quit"); Engine.quit = true; }
		public static void OpenURL(string url) { Console.WriteLine("url " + url); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine("log " + message); }
	}

	public static class Input {
		public static Vector3 mousePosition => Engine.click.GetValueOrDefault();
		public static bool GetMouseButtonDown(int button) { return button == 0 && Engine.click != null; }
	}

	public static class Screen {
		public const int width = 1024;
		public const int height = 768;
	}

	public static class Time {
		public const float deltaTime = 0.02f;
	}

	public static class GUI {
		public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));

		public static void Box(Rect position, string text, GUIStyle style) { Draw("box", position, $"\"{text}\"", style); }
		public static void Box(Rect position, Texture image, GUIStyle style) { Draw("box", position, image.name, style); }
		public static bool Button(Rect position, string text, GUIStyle style) { return Draw("button", position, $"\"{text}\"", style); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Draw("button", position, image.name, style); }
		public static void Label(Rect position, string text, GUIStyle style) { Draw("label", position, $"\"{text}\"", style); }

		// Keeps what is drawn; true when this frame's click, mapped back through the matrix, lies inside.
		static bool Draw(string kind, Rect r, string content, GUIStyle style) {
			Engine.drawing.Add($"{kind} {r.x} {r.y} {r.width} {r.height} {style.name} {content}");
			return Engine.click is Vector3 p && r.Contains(matrix.Unmap(p));
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public static Vector3 zero => new Vector3(0, 0, 0);
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Quaternion {
		public static Quaternion identity => new Quaternion();
	}

	// Translation and scale; the stand-in has no rotation.
	public struct Matrix4x4 {
		Vector3 position, scale;

		public static Matrix4x4 TRS(Vector3 position, Quaternion rotation, Vector3 scale) {
			return new Matrix4x4 { position = position, scale = scale };
		}

		internal Vector3 Unmap(Vector3 p) {
			return new Vector3((p.x - position.x) / scale.x, (p.y - position.y) / scale.y, p.z);
		}
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		internal bool Contains(Vector3 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
	}
}
