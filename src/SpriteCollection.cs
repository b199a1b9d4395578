// Loads the sprites of a sprite sheet by their Resources path.
using UnityEngine;

public class SpriteCollection {

	string sheet;

	public SpriteCollection (string sheet) {
		this.sheet = sheet;
	}

	public Sprite GetSingleSprite (string path) {
		return Resources.Load(path, typeof(Sprite)) as Sprite;
	}
}
