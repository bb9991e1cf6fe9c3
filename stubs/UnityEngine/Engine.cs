// Stand-in for the Unity player loop, not the engine itself: it keeps the loaded scene's objects,
// runs Awake, Start, Update and coroutines frame by frame, takes taps and keys, loads the scenes
// that the start (example/) registers by build index, and prints what a phone would show or play.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public const float FrameTime = 1f / 30f;
		public const int ScreenWidth = 1280, ScreenHeight = 720;
		public static TextWriter Out = Console.Out;
		public static bool QuitRequested;
		public static readonly List<string> Errors = new List<string>();

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static int pendingScene = -1;
		static bool building;
		internal static double time, levelStart;
		internal static int frameCount;

		public static void RegisterScene(int index, Action build) {
			scenes[index] = build;
		}

		/// <summary>Forgets scenes, objects, prefabs, input and time, as a new run of the program would.</summary>
		public static void Reset() {
			foreach (var go in objects.ToArray()) go.Kill();
			objects.Clear(); behaviours.Clear(); coroutines.Clear(); scenes.Clear(); Errors.Clear();
			Resources.prefabs.Clear();
			Input.EndFrame(); Input.touchCount = 0; Input.mousePosition = Vector3.zero;
			pendingScene = -1; time = levelStart = 0; frameCount = 0; QuitRequested = false;
		}

		public static void Print(string line) {
			Out.WriteLine(time.ToString("0.00", CultureInfo.InvariantCulture).PadLeft(7) + "  " + line);
		}

		/// <summary>Destroys every object of the scene (statics stay), builds the scene registered under index and wakes it.</summary>
		public static void Load(int index) {
			Print("scene " + index + " loaded");
			foreach (var go in objects.ToArray()) go.Kill();
			objects.Clear(); behaviours.Clear(); coroutines.Clear();
			levelStart = time;
			building = true;
			try { scenes[index](); } finally { building = false; }
			foreach (var b in behaviours.ToArray()) Awaken(b);
		}

		public static void Frame() {
			time += FrameTime;
			frameCount++;
			if (Input.mouseDown) ClickUi();
			foreach (var b in behaviours.ToArray()) {
				if (b.enabled && !b.started && Live(b)) {
					b.started = true;
					Call(b, "Start");
				}
			}
			foreach (var b in behaviours.ToArray()) {
				if (b.enabled && b.started && Live(b)) Call(b, "Update");
			}
			foreach (var c in coroutines.ToArray()) {
				if (c.owner.destroyed) coroutines.Remove(c);
				else if (frameCount >= c.resumeFrame && time >= c.resumeAt && !c.Step()) coroutines.Remove(c);
			}
			Input.EndFrame();
			if (pendingScene >= 0) {
				int index = pendingScene;
				pendingScene = -1;
				Load(index);
			}
		}

		public static void Run(float seconds) {
			for (int i = (int)Math.Round(seconds / FrameTime); i > 0 && !QuitRequested; i--) Frame();
		}

		/// <summary>A finger touches the screen at point for one frame; the pointer then stays there.</summary>
		public static void Tap(Vector3 point) {
			Input.mousePosition = point;
			Input.mouseDown = true;
			Frame();
		}

		public static void Key(KeyCode key) {
			Input.keyDown = key;
			Frame();
		}

		static bool Live(MonoBehaviour b) {
			return !b.destroyed && b.gameObject.activeInHierarchy;
		}

		internal static void Added(Component c) {
			if (c is MonoBehaviour b) behaviours.Add(b);
		}

		internal static void Awaken(MonoBehaviour b) {
			if (building || b.awoken || !Live(b) || !objects.Contains(b.gameObject)) return;
			b.awoken = true;
			Call(b, "Awake");
		}

		/// <summary>Awake for the components of go and its children that have just become active.</summary>
		internal static void Awaken(GameObject go) {
			foreach (var c in go.components.ToArray()) if (c is MonoBehaviour b) Awaken(b);
			for (int i = 0; i < go.transform.childCount; i++) Awaken(go.transform.GetChild(i).gameObject);
		}

		/// <summary>Calls a message such as Awake or Update by name, even when private, as the engine does.</summary>
		internal static void Call(MonoBehaviour b, string name) {
			var key = (b.GetType(), name);
			if (!methods.TryGetValue(key, out var method)) {
				method = methods[key] = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			}
			if (method == null) return;
			try {
				method.Invoke(b, null);
			} catch (TargetInvocationException e) {
				Fail(e.InnerException, b.GetType().Name + "." + name);
			}
		}

		/// <summary>The engine logs a script's exception (once here) and goes on with the next script.</summary>
		internal static void Fail(Exception e, string where) {
			string error = e.GetType().Name + " in " + where + ": " + e.Message;
			if (Errors.Contains(error)) return;
			Console.Error.WriteLine("error: " + error);
			Errors.Add(error);
		}

		/// <summary>The event system: a tap clicks the interactable UI button under it that is a raycast target.</summary>
		static void ClickUi() {
			foreach (var button in FindAll<UI.Button>()) {
				var image = button.GetComponent<UI.Image>();
				if (!button.enabled || !button.interactable || image == null || !image.raycastTarget) continue;
				var rect = (RectTransform)button.transform;
				Vector3 p = rect.position, half = Vector3.Scale(rect.lossyScale, rect.sizeDelta) * 0.5f;
				foreach (var camera in FindAll<Camera>()) {
					var ray = camera.ScreenPointToRay(Input.mousePosition);
					if (camera.enabled && p.z > ray.origin.z && Math.Abs(ray.origin.x - p.x) <= Math.Abs(half.x) && Math.Abs(ray.origin.y - p.y) <= Math.Abs(half.y)) {
						button.onClick.Invoke();
						return;
					}
				}
			}
		}

		/// <summary>The components of type T on the scene's active objects, in the order the objects were made.</summary>
		internal static List<T> FindAll<T>() {
			var found = new List<T>();
			foreach (var go in objects.ToArray()) {
				if (!go.activeInHierarchy) continue;
				foreach (var c in go.components) if (c is T t) found.Add(t);
			}
			return found;
		}
	}
}
