// Stand-in for the Unity engine: textures, sound, GUI textures and styles; nothing is drawn or played.
using System.Collections.Generic;

namespace UnityEngine {
	public class Texture : Object {
	}

	public class Texture2D : Texture {
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;
		/// <summary>Each clip that PlayOneShot started, oldest first.</summary>
		public readonly List<AudioClip> oneShots = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip) {
			oneShots.Add(clip);
		}

		public void PlayOneShot(AudioClip clip, float volume) {
			oneShots.Add(clip);
		}

		public void Play() { isPlaying = true; }

		public void Stop() { isPlaying = false; }
	}

	public class GUIStyle {
		public int fontSize;
	}

	public class GUITexture : Behaviour {
		public Texture texture;
		public Rect pixelInset;

		/// <summary>The texture's rect on screen, in pixels with the origin at the bottom left.</summary>
		public Rect GetScreenRect() {
			return new Rect(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y,
				pixelInset.width, pixelInset.height);
		}

		public bool HitTest(Vector2 screenPosition) {
			return GetScreenRect().Contains(screenPosition);
		}
	}
}
