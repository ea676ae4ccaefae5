// Stand-in for Unity's engine API, not Unity: Object, the base of what a scene holds, and
// GameObject, with the members that the game's scripts call.
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		string objectName;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>
		/// Copies a GameObject with its children and components into the scene; the copies' scripts
		/// start afresh.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject copy = ((GameObject)original).Copy(null);
			copy.transform.position = position;
			return copy;
		}

		/// <summary>
		/// Takes effect at the end of the frame, as in Unity.
		/// </summary>
		public static void Destroy(Object obj) {
			Engine.destroyed.Add(obj);
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();

		/// <summary>
		/// A new GameObject joins the scene; Engine.Leave takes a prefab out of it.
		/// </summary>
		public GameObject(string name) {
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get; private set; }

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		public T GetComponent<T>() where T : Component {
			foreach(Component component in components) {
				if(component is T) {
					return (T)component;
				}
			}
			return null;
		}

		public T[] GetComponents<T>() where T : Component {
			return components.FindAll(component => component is T).ConvertAll(component => (T)component).ToArray();
		}

		/// <summary>
		/// Calls the message on every script of the object.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			foreach(Component component in components.ToArray()) {
				if(component is MonoBehaviour) {
					((MonoBehaviour)component).Send(methodName, value);
				}
			}
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>
		/// Find and the tag searches see active objects only.
		/// </summary>
		public static GameObject Find(string name) {
			return Engine.objects.Find(obj => obj.name == name && obj.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return Engine.objects.FindAll(obj => obj.tag == tag && obj.activeInHierarchy).ToArray();
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return Engine.objects.Find(obj => obj.tag == tag && obj.activeInHierarchy);
		}

		internal GameObject Copy(Transform parent) {
			GameObject copy = new GameObject(name);
			copy.tag = tag;
			copy.activeSelf = activeSelf;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.eulerAngles = transform.eulerAngles;
			foreach(Component component in components) {
				if(!(component is Transform)) {
					copy.components.Add(component.CopyTo(copy));
				}
			}
			foreach(Transform child in transform) {
				child.gameObject.Copy(copy.transform);
			}
			return copy;
		}
	}
}
