// Stand-in for UnityEngine.AudioClip, AudioSource (prints what plays) and Animator (keeps its parameters).
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class AudioClip : Object { }

	public class AudioSource : Behaviour {
		public AudioClip clip { get; set; }

		public void Play() {
			if (clip != null) {
				Console.WriteLine("sound: " + clip.name);
			}
		}

		public void PlayOneShot(AudioClip clip) {
			if (clip != null) {
				Console.WriteLine("sound: " + clip.name);
			}
		}

		/// <summary>
		/// Stop does nothing in this stub, unlike Unity, which halts the clip playing.
		/// </summary>
		public void Stop() { }
	}

	public class Animator : Behaviour {
		Dictionary<string, int> ints = new Dictionary<string, int>();

		public void SetInteger(string name, int value) { ints[name] = value; }
	}
}
