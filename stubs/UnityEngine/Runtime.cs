// Stand-in for the Unity engine's runtime services: audio, input, PlayerPrefs, Resources, Time,
// Debug and Application. What a phone would play or open is printed instead.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	/// <summary>A blank placeholder clip: a name and a length.</summary>
	public class AudioClip : Object {
		public float length;

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) {
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	/// <summary>Prints the clip it plays, music (a looping source) marked as such; a muted source is silent.</summary>
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float pitch = 1f;
		public bool loop;
		bool muted;
		public bool isPlaying;

		public bool mute {
			get { return muted; }
			set {
				bool heardAgain = muted && !value && isPlaying && loop;
				muted = value;
				if (heardAgain) Say("music: ");
			}
		}

		public void Play() {
			isPlaying = true;
			if (!muted) Say(loop ? "music: " : "sound: ");
		}

		public void Pause() {
			if (isPlaying && !muted && loop) Say("music paused: ");
			isPlaying = false;
		}

		void Say(string what) {
			if (clip != null) Engine.Print(what + clip.name);
		}
	}

	public enum KeyCode { None, Escape }

	public static class Input {
		internal static bool mouseDown;
		internal static KeyCode keyDown;
		public static Vector3 mousePosition { get; internal set; }
		/// <summary>Fingers on the screen; the host sets it.</summary>
		public static int touchCount;

		/// <summary>True in the frame of a tap.</summary>
		public static bool GetMouseButtonDown(int button) {
			return button == 0 && mouseDown;
		}

		public static bool GetKeyDown(KeyCode key) {
			return key != KeyCode.None && keyDown == key;
		}

		internal static void EndFrame() {
			mouseDown = false;
			keyDown = KeyCode.None;
		}
	}

	/// <summary>Saved settings and progress, kept in a plain text file (a line a key: key, type, value).</summary>
	public static class PlayerPrefs {
		static string file = "playerprefs.txt";
		static Dictionary<string, string> values;

		public static string path {
			get { return file; }
			set { file = value; values = null; }
		}

		static Dictionary<string, string> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, string>();
					if (File.Exists(file)) {
						foreach (var line in File.ReadAllLines(file)) {
							var parts = line.Split('\t');
							if (parts.Length == 3) values[parts[0]] = parts[1] + parts[2];
						}
					}
				}
				return values;
			}
		}

		public static bool HasKey(string key) {
			return Values.ContainsKey(key);
		}

		public static string GetString(string key) {
			return Values.TryGetValue(key, out var v) && v[0] == 's' ? v.Substring(1) : "";
		}

		public static int GetInt(string key) {
			return Values.TryGetValue(key, out var v) && v[0] == 'i' ? int.Parse(v.Substring(1)) : 0;
		}

		public static void SetString(string key, string value) {
			Set(key, "s" + value);
		}

		public static void SetInt(string key, int value) {
			Set(key, "i" + value);
		}

		public static void DeleteAll() {
			Values.Clear();
			Save();
		}

		static void Set(string key, string typedValue) {
			Values[key] = typedValue;
			Save();
		}

		static void Save() {
			File.WriteAllLines(file, Values.Select(p => p.Key + "\t" + p.Value[0] + "\t" + p.Value.Substring(1)));
		}
	}

	public static class Resources {
		internal static readonly Dictionary<string, List<GameObject>> prefabs = new Dictionary<string, List<GameObject>>();

		/// <summary>Registers a prefab under path; it leaves the scene, so Find never sees it.</summary>
		public static void Add(string path, GameObject prefab) {
			if (!prefabs.ContainsKey(path)) prefabs[path] = new List<GameObject>();
			prefabs[path].Add(prefab);
			Detach(prefab);
		}

		static void Detach(GameObject go) {
			Engine.objects.Remove(go);
			foreach (var c in go.components) if (c is MonoBehaviour b) Engine.behaviours.Remove(b);
			foreach (var child in go.transform.children) Detach(child.gameObject);
		}

		public static T[] LoadAll<T>(string path) {
			return prefabs.TryGetValue(path, out var list) ? list.OfType<T>().ToArray() : new T[0];
		}

		/// <summary>Nothing is loaded lazily here, so nothing is freed.</summary>
		public static void UnloadUnusedAssets() {
		}
	}

	public static class Time {
		public static float deltaTime { get { return Engine.FrameTime; } }
		public static float timeSinceLevelLoad { get { return (float)(Engine.time - Engine.levelStart); } }
	}

	public static class Debug {
		public static void Log(object message) {
			Engine.Print("log: " + message);
		}
	}

	public enum RuntimePlatform { Android, IPhonePlayer }

	public static class Application {
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		public static void OpenURL(string url) {
			Engine.Print("open " + url);
		}

		/// <summary>Ends the run after this frame.</summary>
		public static void Quit() {
			Engine.Print("quit");
			Engine.QuitRequested = true;
		}
	}
}
