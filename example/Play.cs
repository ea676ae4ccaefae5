// The example that does Unity's part: it builds the scenes, runs frames, passes on the player's
// commands from standard input and prints what changed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Play {
	public static void Main() {
		Console.Write(Begin());
		string line;
		while((line = Console.ReadLine()) != null) {
			Console.Write(Do(line));
		}
	}

	/// <summary>
	/// Builds the first scene and runs its first frame, in which the customer is chosen.
	/// </summary>
	public static string Begin() {
		Engine.Reset();
		Engine.buildScene = Scenes.Build;
		Application.LoadLevel("First");
		Engine.Frame();
		Engine.Frame();
		return "scene First\n" + (Customer() == "" ? "" : "customer " + Customer() + "\n");
	}

	/// <summary>
	/// The names of the LoadLevel flags that are set, joined by commas.
	/// </summary>
	public static string Customer() {
		List<string> set = new List<string>();
		foreach(FieldInfo flag in typeof(LoadLevel).GetFields(BindingFlags.Public | BindingFlags.Static)) {
			if((bool)flag.GetValue(null)) {
				set.Add(flag.Name);
			}
		}
		return string.Join(",", set);
	}

	/// <summary>
	/// One command: click NAME, touch A B, stay A B, wait SECONDS or show NAME. A line that starts
	/// with # is a comment.
	/// </summary>
	public static string Do(string command) {
		string[] words = command.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if(words.Length == 0 || words[0].StartsWith("#")) {
			return "";
		}
		int names = words[0] == "touch" || words[0] == "stay" ? 2 : words[0] == "wait" ? 0 : 1;
		double seconds = 0;
		if(words.Length != Math.Max(names, 1) + 1 || (names == 0 && !double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))) {
			return "commands: click NAME, touch A B, stay A B, wait SECONDS, show NAME\n";
		}
		GameObject[] objects = new GameObject[names];
		for(int i = 0; i < names; i++) {
			objects[i] = Find(words[i + 1]);
			if(objects[i] == null) {
				return "there is no " + words[i + 1] + "\n";
			}
		}
		if(words[0] == "show") {
			return Line(objects[0]) + "\n";
		}
		foreach(GameObject obj in objects) {
			Collider2D collider = obj.GetComponent<Collider2D>();
			if(!obj.activeInHierarchy || collider == null || !collider.enabled) {
				return obj.name + " can't be " + (names == 1 ? "clicked" : "touched") + " now\n";
			}
		}
		Dictionary<GameObject, string> before = new Dictionary<GameObject, string>();
		foreach(GameObject obj in Engine.Objects()) {
			before[obj] = Line(obj);
		}
		string level = Application.loadedLevelName;
		if(words[0] == "click") {
			Engine.Frame(() => objects[0].SendMessage("OnMouseDown"));
		} else if(names == 2) {
			string message = words[0] == "touch" ? "OnTriggerEnter2D" : "OnTriggerStay2D";
			Engine.Frame(() => {
				objects[0].SendMessage(message, objects[1].GetComponent<Collider2D>());
				objects[1].SendMessage(message, objects[0].GetComponent<Collider2D>());
			});
		} else {
			for(long frames = (long)Math.Round(seconds / Engine.step); frames > 0; frames--) {
				Engine.Frame();
			}
		}
		if(Application.loadedLevelName != level) {
			return "scene " + Application.loadedLevelName + "\n";
		}
		string changed = "";
		foreach(GameObject obj in Engine.Objects()) {
			string line = Line(obj), old;
			if(!before.TryGetValue(obj, out old) || old != line) {
				changed += line + "\n";
			}
			before.Remove(obj);
		}
		foreach(string old in before.Values) {
			changed += old.Substring(0, old.IndexOf(": ")) + ": gone\n";
		}
		return changed;
	}

	/// <summary>
	/// An object by name, the first active one before an inactive one, or by a path such as
	/// fruit/tomato.
	/// </summary>
	public static GameObject Find(string path) {
		string[] names = path.Split('/');
		GameObject found = null;
		foreach(GameObject obj in Engine.Objects()) {
			if(obj.name == names[0] && (found == null || (!found.activeInHierarchy && obj.activeInHierarchy))) {
				found = obj;
			}
		}
		for(int i = 1; i < names.Length && found != null; i++) {
			Transform child = found.transform.FindChild(names[i]);
			found = child == null ? null : child.gameObject;
		}
		return found;
	}

	/// <summary>
	/// What the player would see of an object.
	/// </summary>
	public static string Line(GameObject obj) {
		string path = obj.name;
		for(Transform parent = obj.transform.parent; parent != null; parent = parent.parent) {
			path = parent.name + "/" + path;
		}
		Transform t = obj.transform;
		string line = path + ": " + (obj.activeInHierarchy ? "active" : "inactive") + " scale=" + V(t.localScale) + " pos=" + V(t.position);
		if(t.eulerAngles.x != 0 || t.eulerAngles.y != 0 || t.eulerAngles.z != 0) {
			line += " rot=" + V(t.eulerAngles);
		}
		SpriteRenderer sprite = obj.GetComponent<SpriteRenderer>();
		if(sprite != null) {
			line += " alpha=" + N(sprite.color.a) + " sprite=" + (sprite.sprite == null ? "none" : sprite.sprite.name);
			if(sprite.sortingLayerName != "Default") {
				line += " layer=" + sprite.sortingLayerName + "/" + sprite.sortingOrder;
			}
		}
		Animator animator = obj.GetComponent<Animator>();
		if(animator != null) {
			line += " anim=" + (animator.state ?? "none") + (animator.enabled ? "" : "(off)");
		}
		AudioSource sound = obj.GetComponent<AudioSource>();
		if(sound != null) {
			line += " sound=" + (sound.isPlaying ? "playing" : "quiet") + (sound.enabled ? "" : "(off)");
		}
		Collider2D collider = obj.GetComponent<Collider2D>();
		if(collider != null) {
			line += " collider=" + (collider.enabled ? "on" : "off");
		}
		return line;
	}

	static string V(Vector3 v) {
		return "(" + N(v.x) + "," + N(v.y) + "," + N(v.z) + ")";
	}

	static string N(float value) {
		return value.ToString("0.##", CultureInfo.InvariantCulture);
	}
}
