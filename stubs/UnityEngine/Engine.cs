// Stand-in for Unity's engine, not Unity: the scene and its frame loop, which Unity runs and the
// example drives here.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Engine {
		public const double step = 0.02;
		internal static double now;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyed = new List<Object>();
		internal static readonly List<Timer> timers = new List<Timer>();
		internal static string levelToLoad;

		/// <summary>
		/// Builds the scene that Application.LoadLevel names.
		/// </summary>
		public static Action<string> buildScene;

		/// <summary>
		/// The objects of the scene, inactive ones too, in the order they were made.
		/// </summary>
		public static GameObject[] Objects() {
			return objects.ToArray();
		}

		public static void Reset() {
			objects.Clear();
			destroyed.Clear();
			timers.Clear();
			now = 0;
			levelToLoad = null;
		}

		/// <summary>
		/// Takes an object and its children out of the scene, as a prefab is.
		/// </summary>
		public static void Leave(GameObject obj) {
			objects.Remove(obj);
			foreach(Transform child in obj.transform) {
				Leave(child.gameObject);
			}
		}

		/// <summary>
		/// One frame: Awake for newly active scripts, Start for those not started, the player's
		/// input, Update, the Invoke calls and coroutine steps that are due, then what the end of
		/// the frame brings (Destroy and LoadLevel).
		/// </summary>
		public static void Frame(Action input = null) {
			now += step;
			foreach(MonoBehaviour behaviour in Behaviours()) {
				if(!behaviour.awoken && behaviour.gameObject.activeInHierarchy) {
					behaviour.awoken = true;
					behaviour.Send("Awake");
				}
			}
			foreach(MonoBehaviour behaviour in Behaviours()) {
				if(!behaviour.started && behaviour.enabled && behaviour.gameObject.activeInHierarchy) {
					behaviour.started = true;
					behaviour.Send("Start");
				}
			}
			if(input != null) {
				input();
			}
			foreach(MonoBehaviour behaviour in Behaviours()) {
				if(behaviour.started && behaviour.enabled && behaviour.gameObject.activeInHierarchy) {
					behaviour.Send("Update");
				}
			}
			foreach(Timer timer in timers.ToArray()) {
				if(timer.due <= now + 1e-6 && timers.Remove(timer)) {
					timer.Run();
				}
			}
			foreach(Object obj in destroyed.ToArray()) {
				GameObject gameObject = obj as GameObject;
				if(gameObject != null) {
					Leave(gameObject);
					gameObject.transform.parent = null;
				} else {
					((Component)obj).gameObject.components.Remove((Component)obj);
				}
			}
			if(destroyed.Count > 0) {
				destroyed.Clear();
				timers.RemoveAll(timer => !objects.Contains(timer.owner.gameObject) || !timer.owner.gameObject.components.Contains(timer.owner));
			}
			if(levelToLoad != null) {
				string level = levelToLoad;
				levelToLoad = null;
				objects.Clear();
				timers.Clear();
				Application.loadedLevelName = level;
				buildScene(level);
			}
		}

		static List<MonoBehaviour> Behaviours() {
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach(GameObject obj in objects.ToArray()) {
				foreach(Component component in obj.components.ToArray()) {
					if(component is MonoBehaviour) {
						behaviours.Add((MonoBehaviour)component);
					}
				}
			}
			return behaviours;
		}

		/// <summary>
		/// A pending Invoke (method) or coroutine step (routine).
		/// </summary>
		internal class Timer {
			internal readonly MonoBehaviour owner;
			internal readonly double due;
			readonly string method;
			readonly IEnumerator routine;

			internal Timer(MonoBehaviour owner, double due, string method, IEnumerator routine) {
				this.owner = owner;
				this.due = due;
				this.method = method;
				this.routine = routine;
			}

			internal void Run() {
				if(method != null) {
					owner.Send(method);
					return;
				}
				try {
					owner.StartCoroutine(routine);
				} catch(Exception e) {
					Console.Error.WriteLine(owner.GetType().Name + ": " + e);
				}
			}
		}
	}
}
