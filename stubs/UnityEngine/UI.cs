// Stand-in for the Unity engine (not the engine): the uGUI components and events the scripts use.
using System.Collections.Generic;

namespace UnityEngine.Events {

	public delegate void UnityAction ();

	public abstract class UnityEventBase {
		internal abstract UnityEventBase Clone ();
	}

	public class UnityEvent : UnityEventBase {
		List<UnityAction> listeners = new List<UnityAction> ();

		public void AddListener (UnityAction call) {
			listeners.Add (call);
		}

		public void Invoke () {
			foreach (UnityAction a in listeners.ToArray ()) a ();
		}

		internal override UnityEventBase Clone () {
			UnityEvent copy = (UnityEvent)MemberwiseClone ();
			// Listeners added with AddListener carry over to the copy here, unlike Unity, where
			// Instantiate keeps only persistent listeners.
			copy.listeners = new List<UnityAction> (listeners);
			return copy;
		}
	}
}

namespace UnityEngine.EventSystems {

	public class UIBehaviour : MonoBehaviour {
	}
}

namespace UnityEngine.UI {

	public class Graphic : EventSystems.UIBehaviour {
		public Color color = Color.white;
	}

	public class Text : Graphic {
		public string text = string.Empty;
	}

	public class Image : Graphic {
		public Sprite sprite;
	}

	public class RawImage : Graphic {
		public Texture2D texture;
	}

	public class Selectable : EventSystems.UIBehaviour {
		public bool interactable = true;

		public Image image {
			get { return GetComponent<Image> (); }
		}
	}

	public class Button : Selectable {
		public class ButtonClickedEvent : Events.UnityEvent {
		}

		public ButtonClickedEvent onClick = new ButtonClickedEvent ();
	}

	public class InputField : Selectable {
		public string text = string.Empty;
	}

	public class Scrollbar : Selectable {
		public float value;
	}
}
