// Stand-in for UnityEngine.Object: name, Instantiate (clones a hierarchy), Destroy, DontDestroyOnLoad and "null" after destruction.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		[NonSerialized] internal bool destroyed;
		[NonSerialized] string _name;

		public virtual string name { get { return _name; } set { _name = value; } }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

		public static bool operator ==(Object a, Object b) {
			bool aLive = a, bLive = b;
			return aLive && bLive ? ReferenceEquals(a, b) : aLive == bLive;
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			return Clone(original, position, rotation);
		}

		public static void Destroy(Object obj) { Host.Destroy(obj); }

		public static void DontDestroyOnLoad(Object target) {
			(target as GameObject ?? ((Component)target).gameObject).ddol = true;
		}

		// Unity's copy: the hierarchy with its components, serialized fields copied, references into the copied hierarchy remapped.
		static Object Clone(Object original, Vector3 position, Quaternion rotation) {
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			var made = new List<GameObject>();
			GameObject root = CloneTree(src, map, made);
			root.name = src.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map) {
				if (pair.Key is Component) {
					CopyFields(pair.Key, pair.Value, map);
				}
			}
			root.transform.localPosition = position;
			root.transform.localEulerAngles = rotation.eulerAngles;
			foreach (GameObject g in made) {
				Host.Wake(g, false);
			}
			return map[original];
		}

		static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map, List<GameObject> made) {
			var go = new GameObject(src.name, false) { tag = src.tag, active = src.active };
			map[src] = go;
			made.Add(go);
			foreach (Component c in src.components) {
				var copy = (Component)Activator.CreateInstance(c.GetType());
				map[c] = copy;
				go.Attach(copy);
			}
			foreach (Transform child in src.transform.children) {
				Transform t = CloneTree(child.gameObject, map, made).transform;
				t._parent = go.transform;
				go.transform.children.Add(t);
			}
			return go;
		}

		// Built-in types copy their whole state; scripts their public fields.
		static void CopyFields(object from, object to, Dictionary<Object, Object> map) {
			for (Type t = from.GetType(); t != typeof(Object) && t != typeof(object); t = t.BaseType) {
				bool builtIn = t.Assembly == typeof(Object).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					// Private fields marked SerializeField are skipped here, although Unity
					// serializes them and copies them on Instantiate.
					if (f.IsNotSerialized || f.IsInitOnly || !(builtIn || f.IsPublic)) {
						continue;
					}
					object value;
					if (CopyValue(f.GetValue(from), f.FieldType, map, out value)) {
						f.SetValue(to, value);
					}
				}
			}
		}

		// False for a type Unity does not serialize: the clone keeps its own field initializer value.
		static bool CopyValue(object v, Type t, Dictionary<Object, Object> map, out object copy) {
			copy = v;
			if (typeof(Object).IsAssignableFrom(t)) {
				Object mapped;
				if (v != null && map.TryGetValue((Object)v, out mapped)) {
					copy = mapped;
				}
				return true;
			}
			if (t.IsValueType || t == typeof(string)) {
				return true;
			}
			bool list = t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
			if (t.IsArray || list) {
				Type e = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
				if (v == null) {
					return true;
				}
				var items = new List<object>();
				foreach (object item in (IEnumerable)v) {
					object c;
					if (!CopyValue(item, e, map, out c)) {
						return false;
					}
					items.Add(c);
				}
				IList result = t.IsArray ? Array.CreateInstance(e, items.Count) : (IList)Activator.CreateInstance(t);
				for (int i = 0; i < items.Count; i++) {
					if (t.IsArray) {
						result[i] = items[i];
					} else {
						result.Add(items[i]);
					}
				}
				copy = result;
				return true;
			}
			if (t.IsSerializable && !t.IsAbstract && t.Assembly != typeof(object).Assembly && !typeof(Delegate).IsAssignableFrom(t)) {
				// A null value stays null in the clone, where Unity's serializer gives such a
				// class a new instance.
				if (v != null) {
					copy = Activator.CreateInstance(t);
					CopyFields(v, copy, map);
				}
				return true;
			}
			return false;
		}
	}
}
