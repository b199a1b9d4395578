// Stand-in for UnityEngine.Transform and RectTransform: parent and children, positions (world = parent's + local; rotation and scale kept, not applied to positions).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Transform : Component, IEnumerable {
		[NonSerialized] internal Transform _parent;
		[NonSerialized] internal List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;
		public Vector3 localEulerAngles { get; set; }

		public Vector3 position {
			get { return _parent == null ? localPosition : _parent.position + localPosition; }
			set { localPosition = _parent == null ? value : value - _parent.position; }
		}

		public Vector3 lossyScale {
			get { return _parent == null ? localScale : Vector3.Scale(localScale, _parent.lossyScale); }
		}

		public void Rotate(float xAngle, float yAngle, float zAngle) {
			localEulerAngles += new Vector3(xAngle, yAngle, zAngle);
		}

		public Transform parent { get { return _parent; } set { SetParent(value, true); } }

		public Transform root { get { return _parent == null ? this : _parent.root; } }

		public void SetParent(Transform parent) { SetParent(parent, true); }

		public void SetParent(Transform parent, bool worldPositionStays) {
			Vector3 world = position;
			Host.Change(gameObject, () => {
				if (_parent != null) {
					_parent.children.Remove(this);
				}
				_parent = parent;
				if (parent != null) {
					parent.children.Add(this);
				}
				// Only the position is kept; Unity would also keep world rotation and scale by
				// adjusting the local values.
				if (worldPositionStays) {
					position = world;
				}
			});
		}

		// A direct child by name, or a path of names ("a/b").
		public Transform Find(string name) {
			Transform t = this;
			foreach (string part in name.Split('/')) {
				t = t.children.Find(c => c.name == part);
				if (t == null) {
					break;
				}
			}
			return t;
		}

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
	}

	public class RectTransform : Transform { }
}
