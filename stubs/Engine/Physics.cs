// Stand-in for Unity's 2D/3D physics: BoxCollider2D boxes, Rigidbody2D/Rigidbody velocities (moved by Host each fixed step) and Physics2D.Raycast at a point.
using System;

namespace UnityEngine {
	public class Collider2D : Behaviour {
		internal virtual Vector2 Box { get { return Vector2.zero; } }

		public Bounds bounds {
			get {
				Vector3 s = transform.lossyScale;
				return new Bounds(transform.position, new Vector3(Box.x * Math.Abs(s.x), Box.y * Math.Abs(s.y), 0));
			}
		}

		public bool OverlapPoint(Vector2 point) {
			Bounds b = bounds;
			return point.x >= b.min.x && point.x <= b.max.x && point.y >= b.min.y && point.y <= b.max.y;
		}
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size { get; set; } = Vector2.one;

		internal override Vector2 Box { get { return size; } }
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity { get; set; }
	}

	public class Rigidbody : Component {
		public Vector3 velocity { get; set; }
	}

	public struct RaycastHit2D {
		public Collider2D collider { get; internal set; }
	}

	public static class Physics2D {
		// The collider whose box holds the origin (the one created last when several do); the direction is not used.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) {
			var hit = new RaycastHit2D();
			foreach (GameObject g in Host.objects) {
				if (g.activeInHierarchy) {
					foreach (Component c in g.components) {
						if (c is Collider2D && ((Collider2D)c).OverlapPoint(origin)) {
							hit = new RaycastHit2D { collider = (Collider2D)c };
						}
					}
				}
			}
			return hit;
		}
	}
}
