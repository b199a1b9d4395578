// Stand-in for UnityEngine.Renderer, SpriteRenderer and Sprite (a blank placeholder: the art is missing).
namespace UnityEngine {
	public class Renderer : Component {
		public int sortingOrder { get; set; }

		// A blank sprite is one unit square, scaled by the object's scale.
		public Bounds bounds {
			get {
				Vector3 s = transform.lossyScale;
				return new Bounds(transform.position, new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), 0));
			}
		}
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
	}

	public class Sprite : Object { }
}
