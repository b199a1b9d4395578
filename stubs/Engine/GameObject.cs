// Stand-in for UnityEngine.GameObject: components, activation, lookup by name, SendMessage.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public sealed class GameObject : Object {
		internal List<Component> components = new List<Component>();
		internal Transform _transform;
		internal bool active = true, prefab, ddol;

		public string tag { get; set; } = "Untagged";

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool withTransform) {
			this.name = name;
			if (withTransform) {
				Attach(new Transform());
			}
			Host.objects.Add(this);
		}

		internal void Attach(Component c) {
			c.go = this;
			components.Add(c);
			if (c is Transform) {
				_transform = (Transform)c;
			}
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return _transform; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get {
				Transform p = _transform._parent;
				return active && !prefab && !destroyed && (p == null || p.gameObject.activeInHierarchy);
			}
		}

		public void SetActive(bool value) {
			Host.Change(this, () => active = value);
		}

		public T GetComponent<T>() {
			foreach (Component c in components) {
				if (c is T) {
					return (T)(object)c;
				}
			}
			return default(T);
		}

		public T GetComponentInChildren<T>() {
			if (!activeInHierarchy) {
				return default(T);
			}
			T found = GetComponent<T>();
			for (int i = 0; found == null && i < _transform.children.Count; i++) {
				found = _transform.children[i].gameObject.GetComponentInChildren<T>();
			}
			return found;
		}

		public T GetComponentInParent<T>() {
			for (Transform t = _transform; t != null; t = t._parent) {
				T found = t.gameObject.GetComponent<T>();
				if (found != null) {
					return found;
				}
			}
			return default(T);
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type) {
			var c = (Component)Activator.CreateInstance(type);
			if (c is RectTransform) {
				// Replaces the Transform, keeping its place, children and local values.
				var rect = (RectTransform)c;
				Transform old = _transform;
				rect.go = this;
				rect.localPosition = old.localPosition;
				rect.localScale = old.localScale;
				rect.localEulerAngles = old.localEulerAngles;
				rect._parent = old._parent;
				rect.children = old.children;
				foreach (Transform child in rect.children) {
					child._parent = rect;
				}
				if (old._parent != null) {
					old._parent.children[old._parent.children.IndexOf(old)] = rect;
				}
				components[components.IndexOf(old)] = rect;
				_transform = rect;
				old.destroyed = true;
				return rect;
			}
			Attach(c);
			Host.Wake(this, false);
			return c;
		}

		/// <summary>
		/// A missing method is skipped silently (see Host.Send), while Unity's default
		/// RequireReceiver option logs an error when no script on the object has it.
		/// </summary>
		public void SendMessage(string methodName, object value) {
			if (!activeInHierarchy) {
				return;
			}
			foreach (Component c in components.ToArray()) {
				if (c is MonoBehaviour) {
					Host.Send((MonoBehaviour)c, methodName, value);
				}
			}
		}

		/// <summary>
		/// Matches the whole name only, where Unity reads a name containing '/' as a hierarchy
		/// path.
		/// </summary>
		public static GameObject Find(string name) {
			return Host.objects.Find(g => g.name == name && g.activeInHierarchy);
		}
	}
}
