// Stand-in for UnityEngine.Camera (orthographic, looking along +z) and Screen (1280 x 720).
namespace UnityEngine {
	public class Camera : Behaviour {
		public float orthographicSize { get; set; } = 5;
		public float nearClipPlane { get; set; } = 0.3f;
		public float aspect { get { return (float)Screen.width / Screen.height; } }

		// The active camera tagged MainCamera.
		public static Camera main {
			get {
				foreach (GameObject g in Host.objects) {
					Camera c = g.tag == "MainCamera" && g.activeInHierarchy ? g.GetComponent<Camera>() : null;
					if (c != null) {
						return c;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// This always treats the camera as orthographic and unrotated, unlike Unity, which uses
		/// the camera's projection and rotation.
		/// </summary>
		public Vector3 WorldToScreenPoint(Vector3 p) {
			Vector3 c = transform.position;
			float h = orthographicSize, w = h * aspect;
			return new Vector3((p.x - c.x + w) / (2 * w) * Screen.width, (p.y - c.y + h) / (2 * h) * Screen.height, p.z - c.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 s) {
			Vector3 c = transform.position;
			float h = orthographicSize, w = h * aspect;
			return new Vector3(c.x + (s.x / Screen.width * 2 - 1) * w, c.y + (s.y / Screen.height * 2 - 1) * h, c.z + s.z);
		}

		public Vector3 ScreenToViewportPoint(Vector3 s) { return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z); }
		public Vector3 ViewportToWorldPoint(Vector3 v) { return ScreenToWorldPoint(new Vector3(v.x * Screen.width, v.y * Screen.height, v.z)); }

		// From the world point at the camera's z, straight ahead.
		public Ray ScreenPointToRay(Vector3 s) { return new Ray(ScreenToWorldPoint(new Vector3(s.x, s.y, 0)), Vector3.forward); }
	}

	/// <summary>
	/// The size is fixed at 1280 by 720 here, unlike Unity, which reports the real display.
	/// </summary>
	public static class Screen {
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}
}
