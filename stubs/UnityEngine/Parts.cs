// Stand-in for Unity's engine API, not Unity: the components that the game's scripts use, with
// blank art and silent sound.
namespace UnityEngine {
	public class Collider2D : Behaviour {
	}

	/// <summary>
	/// The clip is a silent placeholder: a sound plays for a short fixed time.
	/// </summary>
	public class AudioSource : Behaviour {
		public const float clipLength = 1f;
		double end = -1;

		public bool isPlaying { get { return enabled && Engine.now < end; } }

		public void Play() {
			if(enabled) {
				end = Engine.now + clipLength;
			}
		}
	}

	public class Animator : Behaviour {
		public string state;

		public void Play(string stateName) {
			state = stateName;
		}
	}

	public class Renderer : Component {
		public string sortingLayerName = "Default";
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Sprite : Object {
	}
}
