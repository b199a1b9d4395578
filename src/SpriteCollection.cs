// Loads the sprites of a sprite sheet by their Resources path.
using UnityEngine;

public class SpriteCollection {

	public SpriteCollection (string sheet) {
	}

	public Sprite GetSingleSprite (string path) {
		return Resources.Load(path, typeof(Sprite)) as Sprite;
	}
}
