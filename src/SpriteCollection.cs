using UnityEngine;

/// <summary>
/// Loads the sprites of a sprite sheet by their Resources path.
/// </summary>
public class SpriteCollection {

	public SpriteCollection (string sheet) {
	}

	public Sprite GetSingleSprite (string path) {
		return Resources.Load(path, typeof(Sprite)) as Sprite;
	}
}
