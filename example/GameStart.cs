using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The engine's part that the scripts leave out: which scene has which build index, and the
/// player's taps, drags and keys, given as typed commands.</summary>
public static class GameStart {

	public static void Boot(string prefsPath) {
		PlayerPrefs.path = prefsPath;
		Engine.RegisterScene(0, Scenes.Splash);
		Engine.RegisterScene(1, Scenes.Menu);
		Engine.RegisterScene(2, Scenes.Game);
		Engine.RegisterScene(3, Scenes.Menu);
		Scenes.Levels();
		Engine.Load(0);
	}

	public static void Command(string line) {
		string[] words = line.Trim().Split(' ', 2);
		string argument = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0]) {
		case "tap":
			Tap(argument);
			break;
		case "drag":
			Drag(float.Parse(argument, CultureInfo.InvariantCulture));
			break;
		case "key":
			Engine.Key(Enum.Parse<KeyCode>(argument));
			break;
		case "wait":
			Engine.Run(float.Parse(argument, CultureInfo.InvariantCulture));
			break;
		case "look":
			Look();
			break;
		case "":
			break;
		default:
			Engine.Out.WriteLine("commands: tap NAME, drag DX, key Escape, wait SECONDS, look");
			break;
		}
	}

	static Camera[] Cameras() {
		return UnityEngine.Object.FindObjectsOfType<Camera>().Where(c => c.enabled).ToArray();
	}

	/// <summary>A touch on the screen where an enabled camera shows the active object named name, and a tenth of a second after it.</summary>
	static void Tap(string name) {
		foreach (var camera in Enumerable.Reverse(Cameras())) {
			var target = UnityEngine.Object.FindObjectsOfType<GameObject>().FirstOrDefault(go => go.name == name && camera.Shows(go.transform.position));
			if (target != null) {
				Engine.Tap(camera.WorldToScreenPoint(target.transform.position));
				Engine.Run(0.1f);
				return;
			}
		}
		Engine.Out.WriteLine(name + " is not in view");
	}

	/// <summary>Drags the season carousel by dx (its own units) over a third of a second, lets go, and lets it settle.</summary>
	static void Drag(float dx) {
		var scrollRect = UnityEngine.Object.FindObjectOfType<ScrollRect>();
		if (scrollRect == null || !scrollRect.enabled || !Cameras().Any(c => c.Shows(scrollRect.transform.position))) {
			Engine.Out.WriteLine("nothing to drag");
			return;
		}
		var controller = UnityEngine.Object.FindObjectOfType<scrollController>();
		controller.startDrag();
		for (int i = 0; i < 10; i++) {
			scrollRect.content.anchoredPosition += new Vector2(dx / 10f, 0f);
			Engine.Frame();
		}
		controller.endDrag();
		Engine.Run(1f);
	}

	/// <summary>What each enabled camera shows: every active object in view with its sprite or text and its place on the screen.</summary>
	static void Look() {
		foreach (var camera in Cameras()) {
			Engine.Out.WriteLine(camera.name + " shows:");
			foreach (var go in UnityEngine.Object.FindObjectsOfType<GameObject>()) {
				var renderer = go.GetComponent<Renderer>();
				var sprite = go.GetComponent<tk2dSprite>();
				var text = go.GetComponent<tk2dTextMesh>();
				if (!camera.Shows(go.transform.position) || (renderer != null && !renderer.enabled)) continue;
				var point = camera.WorldToScreenPoint(go.transform.position);
				string at = " at " + (int)point.x + "," + (int)point.y;
				if (sprite != null) Engine.Out.WriteLine("  " + go.name + ": " + sprite.spriteName + at);
				else if (text != null) Engine.Out.WriteLine("  " + go.name + ": \"" + text.text + "\"" + at);
				else if (renderer != null || go.GetComponent<Image>() != null) Engine.Out.WriteLine("  " + go.name + at);
			}
		}
	}
}
