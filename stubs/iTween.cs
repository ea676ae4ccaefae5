// Stand-in for the iTween tween library, not the library: FadeTo, ScaleTo, MoveTo and RotateTo move
// a value from where it is to the target over the given time (0: at once), frame by frame. A new
// tween of the same kind on an object replaces the one running there.
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour {
	string kind;
	Vector3 from;
	Vector3 to;
	float time;
	float elapsed;

	/// <summary>
	/// Changes the alpha of the object's SpriteRenderer and its children's.
	/// </summary>
	public static void FadeTo(GameObject target, float alpha, float time) {
		Begin(target, "fade", new Vector3(alpha, 0, 0), time);
	}

	public static void ScaleTo(GameObject target, Vector3 scale, float time) {
		Begin(target, "scale", scale, time);
	}

	public static void MoveTo(GameObject target, Vector3 position, float time) {
		Begin(target, "move", position, time);
	}

	public static void RotateTo(GameObject target, Vector3 rotation, float time) {
		Begin(target, "rotate", rotation, time);
	}

	static void Begin(GameObject target, string kind, Vector3 to, float time) {
		iTween tween = null;
		foreach(iTween running in target.GetComponents<iTween>()) {
			if(running.kind == kind) {
				tween = running;
			}
		}
		if(tween == null) {
			tween = target.AddComponent<iTween>();
			tween.kind = kind;
		}
		tween.from = tween.Value();
		tween.to = to;
		tween.time = time;
		tween.elapsed = 0;
		if(time <= 0) {
			tween.Finish();
		}
	}

	void Update() {
		elapsed += Time.deltaTime;
		if(elapsed >= time) {
			Finish();
		} else {
			Apply(from + (to - from) * (elapsed / time));
		}
	}

	void Finish() {
		Apply(to);
		kind = null;
		Destroy(this);
	}

	Vector3 Value() {
		if(kind == "fade") {
			List<SpriteRenderer> renderers = Renderers(transform, new List<SpriteRenderer>());
			return new Vector3(renderers.Count == 0 ? 1 : renderers[0].color.a, 0, 0);
		}
		if(kind == "scale") {
			return transform.localScale;
		}
		return kind == "move" ? transform.position : transform.eulerAngles;
	}

	void Apply(Vector3 value) {
		if(kind == "fade") {
			foreach(SpriteRenderer renderer in Renderers(transform, new List<SpriteRenderer>())) {
				renderer.color.a = value.x;
			}
		} else if(kind == "scale") {
			transform.localScale = value;
		} else if(kind == "move") {
			transform.position = value;
		} else {
			transform.eulerAngles = value;
		}
	}

	static List<SpriteRenderer> Renderers(Transform root, List<SpriteRenderer> renderers) {
		SpriteRenderer renderer = root.GetComponent<SpriteRenderer>();
		if(renderer != null) {
			renderers.Add(renderer);
		}
		foreach(Transform child in root) {
			Renderers(child, renderers);
		}
		return renderers;
	}
}
