using System;
using System.IO;
using System.Reflection;
using UnityEngine;

// The stand-in's scene is static, as Unity's is, so tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the example as a player does, with the commands of example/play.txt.
/// </summary>
static class Game {
	static readonly string[] play = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "play.txt"));
	static int next;

	/// <summary>
	/// A new game for the customer (null: the game chooses).
	/// </summary>
	public static void Start(string customer) {
		foreach(FieldInfo flag in Flags()) {
			flag.SetValue(null, flag.Name == customer);
		}
		Play.Begin();
		next = 0;
	}

	/// <summary>
	/// Plays on up to the section of play.txt that starts with "# section:".
	/// </summary>
	public static void PlayTo(string section) {
		while(!play[next].StartsWith("# " + section + ":")) {
			Play.Do(play[next++]);
		}
	}

	public static string Do(params string[] commands) {
		string said = "";
		foreach(string command in commands) {
			said += Play.Do(command);
		}
		return said;
	}

	public static FieldInfo[] Flags() {
		return typeof(LoadLevel).GetFields(BindingFlags.Public | BindingFlags.Static);
	}

	public static GameObject Get(string path) {
		return Play.Find(path);
	}

	public static bool Active(string path) {
		return Get(path).activeInHierarchy;
	}

	public static float Alpha(string path) {
		return Get(path).GetComponent<SpriteRenderer>().color.a;
	}

	public static Vector3 Scale(string path) {
		return Get(path).transform.localScale;
	}

	public static bool Sounds(string path) {
		return Get(path).GetComponent<AudioSource>().isPlaying;
	}

	public static string Sprite(string path) {
		return Get(path).GetComponent<SpriteRenderer>().sprite.name;
	}

	public static string State(string path) {
		return Get(path).GetComponent<Animator>().state;
	}
}
