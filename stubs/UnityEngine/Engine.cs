// Stand-in for the game engine's player loop (not the engine): the level table, the objects of the
// loaded level, one frame of scripts and coroutines, and the click and GUI calls of that frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public static Dictionary<string, Action> levels;
		public static bool quit;
		public static List<string> drawn = new List<string>();
		internal static List<string> drawing;
		internal static string pending;
		internal static Vector3? click;
		internal static List<GameObject> objects = new List<GameObject>();
		static List<(MonoBehaviour owner, IEnumerator routine, double due)> routines = new List<(MonoBehaviour, IEnumerator, double)>();
		static int frame;
		static double time => frame * (double)Time.deltaTime;

		public static IEnumerable<GameObject> Active => objects.Where(o => o.active);

		// Drops the objects and coroutines of the level before and builds the one named.
		public static void Load(string name) {
			pending = null;
			objects.Clear();
			routines.Clear();
			Console.WriteLine("level " + name);
			levels[name]();
		}

		// Runs one frame, the mouse down at point for it when there is one; true when a level was loaded after it.
		public static bool Frame(Vector3? point) {
			click = point;
			drawing = new List<string>();
			var scripts = Active.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (var s in scripts.Where(s => !s.started)) {
				s.started = true;
				Call(s, "Start");
			}
			foreach (var s in scripts) Call(s, "Update");
			foreach (var r in routines.Where(r => r.due <= time + 1e-4).ToList()) {
				routines.Remove(r);
				Guard(r.owner, "coroutine", () => Step(r.owner, r.routine));
			}
			foreach (var s in scripts) Call(s, "OnGUI");
			drawn = drawing;
			click = null;
			frame++;
			if (pending == null) return false;
			Load(pending);
			return true;
		}

		// Runs a coroutine up to its next WaitForSeconds.
		internal static void Step(MonoBehaviour owner, IEnumerator routine) {
			if (routine.MoveNext()) routines.Add((owner, routine, time + ((WaitForSeconds)routine.Current).seconds));
		}

		static void Call(MonoBehaviour script, string name) {
			var method = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null && script.gameObject.active) Guard(script, name, () => method.Invoke(script, null));
		}

		static void Guard(MonoBehaviour script, string where, Action action) {
			try {
				action();
			} catch (Exception e) {
				var cause = e is TargetInvocationException ? e.InnerException : e;
				Console.WriteLine($"exception {script.GetType().Name}.{where}: {cause.GetType().Name}: {cause.Message}");
			}
		}
	}
}
