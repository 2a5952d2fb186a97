// Stand-in for Unity's audio and sprites: no sound device nor renderer here, clips and sprites are named placeholders
using System;

namespace UnityEngine {
	public class AudioClip : Object { }
	public class Sprite : Object { }

	public class AudioSource : Component {
		public void PlayOneShot(AudioClip clip){ Console.WriteLine("sound: " + clip.name); }
	}
}
