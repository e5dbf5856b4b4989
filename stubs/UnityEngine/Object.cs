// Stand-in for the Unity engine (not the engine): objects, components and the scene hierarchy, written
// from what the game scripts call. Engine.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		internal bool destroyed;
		string objectName;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		// A destroyed object compares equal to null, as in the engine, so cached singletons are found again.
		public static bool operator == (Object a, Object b) {
			bool an = (object)a == null || a.destroyed;
			bool bn = (object)b == null || b.destroyed;
			if (an || bn) return an && bn;
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		public static implicit operator bool (Object o) {
			return o != null;
		}

		public override bool Equals (object o) {
			return o is Object && this == (Object)o;
		}

		public override int GetHashCode () {
			return base.GetHashCode ();
		}

		public override string ToString () {
			return name + " (" + GetType ().Name + ")";
		}

		public static void DestroyImmediate (Object o) {
			if (o == null) return;
			GameObject go = o as GameObject;
			if (go != null) go.DestroyTree ();
			else if (o is Component) ((Component)o).gameObject.RemoveComponent ((Component)o);
			else o.destroyed = true;
		}

		public static void DontDestroyOnLoad (Object o) {
			GameObject go = o is Component ? ((Component)o).gameObject : o as GameObject;
			if (go == null) return;
			while (go.transform.parent != null) go = go.transform.parent.gameObject;
			go.keep = true;
		}

		public static T Instantiate<T> (T original) where T : Object {
			return (T)Instantiate ((Object)original);
		}

		public static Object Instantiate (Object original) {
			Component c = original as Component;
			GameObject source = c != null ? c.gameObject : (GameObject)original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object> ();
			GameObject copy = source.CloneTree (null, map);
			copy.name = source.name + "(Clone)";
			foreach (Object clone in map.Values) {
				if (clone is Component) Remap ((Component)clone, map);
			}
			copy.AwakeTree ();
			return c != null ? map [c] : copy;
		}

		// Field references into the copied tree point at the copies, as the engine does for prefabs.
		static void Remap (Component clone, Dictionary<Object, Object> map) {
			for (Type t = clone.GetType (); t != typeof(Component); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object v = f.GetValue (clone);
					Object mapped;
					if (v is Object && map.TryGetValue ((Object)v, out mapped)) f.SetValue (clone, mapped);
					else if (v is Events.UnityEventBase) f.SetValue (clone, ((Events.UnityEventBase)v).Clone ());
					else if (v is Object[]) {
						Array a = (Array)((Array)v).Clone ();
						for (int i = 0; i < a.Length; i++) {
							if (a.GetValue (i) is Object && map.TryGetValue ((Object)a.GetValue (i), out mapped)) a.SetValue (mapped, i);
						}
						f.SetValue (clone, a);
					}
				}
			}
		}

		internal Object CopyFields () {
			return (Object)MemberwiseClone ();
		}

		public static Object FindObjectOfType (Type type) {
			Object[] found = FindObjectsOfType (type);
			return found.Length > 0 ? found [0] : null;
		}

		public static T FindObjectOfType<T> () where T : Object {
			return (T)FindObjectOfType (typeof(T));
		}

		/// <summary>Active objects only; the array is of the asked type, so it casts to T[].</summary>
		public static Object[] FindObjectsOfType (Type type) {
			List<Object> found = new List<Object> ();
			// Only components are searched, so asking for GameObject or another non-component type
			// gives an empty array here, while Unity's FindObjectsOfType also returns active
			// GameObjects.
			foreach (Component c in Engine.Components ()) {
				if (type.IsInstanceOfType (c) && c.gameObject.activeInHierarchy) found.Add (c);
			}
			Array a = Array.CreateInstance (type, found.Count);
			for (int i = 0; i < found.Count; i++) a.SetValue (found [i], i);
			return (Object[])a;
		}

		public static T[] FindObjectsOfType<T> () where T : Object {
			return (T[])FindObjectsOfType (typeof(T));
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		public Component GetComponent (Type type) {
			return gameObject.GetComponent (type);
		}

		public T[] GetComponents<T> () {
			return gameObject.GetComponents<T> ();
		}
	}

	public class Behaviour : Component {
		internal bool awoken;
		internal bool started;
		bool isEnabled = true;

		public bool enabled {
			get { return isEnabled; }
			// Only the flag changes; Unity would also send OnEnable or OnDisable to the script,
			// and this setter sends neither.
			set { isEnabled = value; }
		}

		internal bool Running {
			get { return isEnabled && !destroyed && gameObject.activeInHierarchy; }
		}
	}

	public class MonoBehaviour : Behaviour {
		public Coroutine StartCoroutine (IEnumerator routine) {
			return Engine.StartCoroutine (this, routine);
		}
	}

	public sealed class GameObject : Object {
		internal List<Component> components = new List<Component> ();
		internal bool keep;
		internal bool asset;
		bool activeFlag = true;
		public Transform transform { get; private set; }

		public GameObject () : this ("New Game Object") {
		}

		public GameObject (string name, params Type[] types) {
			this.name = name;
			// Every object gets a RectTransform here, even outside a canvas, where Unity's new
			// GameObject gets a plain Transform.
			transform = (Transform)Attach (new RectTransform ());
			Engine.AddRoot (this);
			foreach (Type t in types) AddComponent (t);
		}

		GameObject (string name, Transform model) {
			this.name = name;
			transform = (Transform)Attach ((Component)model.CopyFields ());
			transform.Detach ();
		}

		public bool activeSelf {
			get { return activeFlag; }
		}

		public bool activeInHierarchy {
			get {
				if (!activeFlag || asset || destroyed) return false;
				Transform p = transform.parent;
				return p == null || p.gameObject.activeInHierarchy;
			}
		}

		public void SetActive (bool value) {
			if (activeFlag == value) return;
			bool was = activeInHierarchy;
			activeFlag = value;
			if (!was && activeInHierarchy) AwakeTree ();
			if (was && !activeInHierarchy) StopTree ();
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof(T));
		}

		public Component AddComponent (Type type) {
			Component c = Attach ((Component)Activator.CreateInstance (type));
			if (c is MonoBehaviour && !asset) {
				Engine.Register ((MonoBehaviour)c);
				if (activeInHierarchy) Engine.Awake ((MonoBehaviour)c);
			}
			return c;
		}

		Component Attach (Component c) {
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		internal void RemoveComponent (Component c) {
			components.Remove (c);
			Engine.Unregister (c);
		}

		public T GetComponent<T> () {
			foreach (Component c in components) {
				if (c is T && !c.destroyed) return (T)(object)c;
			}
			return default(T);
		}

		public Component GetComponent (Type type) {
			foreach (Component c in components) {
				if (type.IsInstanceOfType (c) && !c.destroyed) return c;
			}
			return null;
		}

		public T[] GetComponents<T> () {
			List<T> found = new List<T> ();
			foreach (Component c in components) {
				if (c is T && !c.destroyed) found.Add ((T)(object)c);
			}
			return found.ToArray ();
		}

		/// <summary>
		/// Names are compared whole, so a path such as "Canvas/Button" matches nothing here, while
		/// Unity's GameObject.Find also accepts paths joined with '/'.
		/// </summary>
		public static GameObject Find (string name) {
			foreach (GameObject root in Engine.Roots ()) {
				GameObject go = FindIn (root, name);
				if (go != null) return go;
			}
			return null;
		}

		static GameObject FindIn (GameObject go, string name) {
			if (!go.activeInHierarchy) return null;
			if (go.name == name) return go;
			foreach (Transform child in go.transform.children) {
				GameObject found = FindIn (child.gameObject, name);
				if (found != null) return found;
			}
			return null;
		}

		internal IEnumerable<GameObject> Tree () {
			yield return this;
			foreach (Transform child in transform.children.ToArray ()) {
				foreach (GameObject go in child.gameObject.Tree ()) yield return go;
			}
		}

		internal void AwakeTree () {
			foreach (GameObject go in Tree ()) {
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components.ToArray ()) {
					if (c is MonoBehaviour) Engine.Awake ((MonoBehaviour)c);
				}
			}
		}

		void StopTree () {
			foreach (GameObject go in Tree ()) {
				foreach (Component c in go.components) {
					if (c is MonoBehaviour) Engine.StopCoroutines ((MonoBehaviour)c);
				}
			}
		}

		internal void DestroyTree () {
			if (destroyed) return;
			foreach (GameObject go in Tree ()) {
				foreach (Component c in go.components.ToArray ()) {
					if (c is MonoBehaviour && ((MonoBehaviour)c).awoken) Engine.Send ((MonoBehaviour)c, "OnDestroy");
					Engine.Unregister (c);
					c.destroyed = true;
				}
				go.destroyed = true;
			}
			transform.Detach ();
			Engine.RemoveRoot (this);
		}

		internal GameObject CloneTree (Transform parent, Dictionary<Object, Object> map) {
			GameObject copy = new GameObject (name, transform);
			copy.activeFlag = activeFlag;
			map [this] = copy;
			map [transform] = copy.transform;
			foreach (Component c in components) {
				if (c == transform) continue;
				Component cc = copy.Attach ((Component)c.CopyFields ());
				if (cc is Behaviour) {
					((Behaviour)cc).awoken = false;
					((Behaviour)cc).started = false;
				}
				if (cc is MonoBehaviour) Engine.Register ((MonoBehaviour)cc);
				map [c] = cc;
			}
			if (parent == null) Engine.AddRoot (copy);
			else copy.transform.parent = parent;
			foreach (Transform child in transform.children) child.gameObject.CloneTree (copy.transform, map);
			return copy;
		}
	}

	public class Transform : Component {
		Transform parentT;
		internal List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		public Transform parent {
			get { return parentT; }
			set { SetParent (value); }
		}

		public void SetParent (Transform p) {
			if (parentT == null) Engine.RemoveRoot (gameObject);
			else parentT.children.Remove (this);
			// The local position is kept, so the world position moves with the new parent; Unity's
			// SetParent keeps the world position by default.
			parentT = p;
			if (p == null) Engine.AddRoot (gameObject);
			else p.children.Add (this);
		}

		internal void Detach () {
			if (parentT != null) parentT.children.Remove (this);
			parentT = null;
			children = new List<Transform> ();
		}

		public int childCount {
			get { return children.Count; }
		}

		public Transform GetChild (int index) {
			return children [index];
		}

		/// <summary>A child by name, or by a path of names joined with '/'.</summary>
		public Transform Find (string path) {
			Transform t = this;
			foreach (string part in path.Split ('/')) {
				t = t.children.Find (c => c.name == part);
				if (t == null) return null;
			}
			return t;
		}

		public Transform FindChild (string path) {
			return Find (path);
		}

		public Vector3 position {
			// Only the parent's position is added; its scale and rotation are not applied, while
			// Unity transforms the local position through the whole parent chain.
			get { return parentT == null ? localPosition : parentT.position + localPosition; }
			set { localPosition = parentT == null ? value : value - parentT.position; }
		}

		public Vector3 lossyScale {
			get { return parentT == null ? localScale : Vector3.Scale (parentT.lossyScale, localScale); }
		}
	}

	/// <summary>Every object carries one; its position is in screen pixels, y up, pivot at the centre.</summary>
	public class RectTransform : Transform {
		public Vector2 sizeDelta = new Vector2 (100, 30);

		public Vector2 anchoredPosition {
			get { return localPosition; }
			set { localPosition = new Vector3 (value.x, value.y, localPosition.z); }
		}

		public Rect rect {
			get { return new Rect (-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y); }
		}
	}
}
