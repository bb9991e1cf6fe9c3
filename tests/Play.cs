using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One run of the game as the README starts it, on its own saved prefs, with what it printed.</summary>
public sealed class Play : IDisposable {
	public readonly string prefs;
	readonly StringWriter output = new StringWriter();
	int read;

	/// <summary>A new run; prefs written beforehand (key, value pairs) stand for an earlier run's progress.</summary>
	public Play(string prefs = null, params object[] saved) {
		this.prefs = prefs ?? Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
		Engine.Reset();
		Engine.Out = output;
		PlayerPrefs.path = this.prefs;
		for (int i = 0; i < saved.Length; i += 2) {
			if (saved[i + 1] is int n) PlayerPrefs.SetInt((string)saved[i], n);
			else PlayerPrefs.SetString((string)saved[i], (string)saved[i + 1]);
		}
		LevelSelector.season = 1;
		LevelSelector.level = 0;
		GameStart.Boot(this.prefs);
	}

	/// <summary>Runs the typed commands and gives what they printed.</summary>
	public string Do(params string[] commands) {
		foreach (var command in commands) GameStart.Command(command);
		string all = output.ToString(), printed = all.Substring(read);
		read = all.Length;
		return printed;
	}

	/// <summary>From the splash to the season select with season n at the centre of the carousel.</summary>
	public string ToSeasons(int n) {
		return Do("wait 3.1", "tap PlayButton", "wait 2", "drag " + (245 - 100 * (n - 1)));
	}

	/// <summary>Through the menu into a level (it must be unlocked), up to the end of its countdown.</summary>
	public string ToLevel(int season, int level) {
		ToSeasons(season);
		string printed = Do("tap SeasonButton" + season.ToString("00"), "wait 2", "tap S" + season + "L" + level);
		return printed + (season == 1 && level == 0 ? Do("tap HowToPlayTick", "wait 6") : Do("wait 5.6"));
	}

	/// <summary>Finds the five differences of the level being played.</summary>
	public string FindAll() {
		return Do("tap Left1", "tap Right2", "tap Left3", "tap Right4", "tap Left5", "wait 0.2");
	}

	public static GameObject Find(string name) {
		return GameObject.Find(name);
	}

	public static string Sprite(string name) {
		return Find(name).GetComponent<tk2dSprite>().spriteName;
	}

	public static T The<T>() where T : UnityEngine.Object {
		return UnityEngine.Object.FindObjectOfType<T>();
	}

	public void Dispose() {
		Assert.True(Engine.Errors.Count == 0, string.Join("\n", Engine.Errors));
		File.Delete(prefs);
	}
}
