// Stand-in for UnityEngine.Resources: the art and sound are missing, so Load gives a blank Sprite or AudioClip named by its path.
using System;

namespace UnityEngine {
	public static class Resources {
		public static Object Load(string path, Type systemTypeInstance) {
			Object asset = systemTypeInstance == typeof(AudioClip) ? new AudioClip() : (Object)new Sprite();
			asset.name = path;
			return asset;
		}
	}
}
