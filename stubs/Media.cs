// Stand-in for the Unity engine's assets, sound, animation and cameras (not Unity's code). Nothing
// is drawn or heard: textures carry a name and a size, sounds are written to the log, animations
// keep which clips play, and a camera turns a screen point into a ray.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public static class Resources
	{
		static readonly Dictionary<string, Texture2D> loaded = new Dictionary<string, Texture2D>();

		/// <summary>The texture of Resources/path.png beside the game, or null when there is none.</summary>
		public static Object Load(string path, Type type)
		{
			if (!typeof(Texture).IsAssignableFrom(type)) return null;
			if (loaded.TryGetValue(path, out var texture)) return texture;
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			if (File.Exists(file))
			{
				// A PNG's width and height are the big-endian ints at bytes 16 and 20.
				byte[] png = File.ReadAllBytes(file);
				int Int(int at) => png[at] << 24 | png[at + 1] << 16 | png[at + 2] << 8 | png[at + 3];
				texture = new Texture2D(Int(16), Int(20)) { name = path };
			}
			return loaded[path] = texture;
		}
	}

	public class AudioClip : Object
	{
		/// <summary>Seconds of game time the clip plays for.</summary>
		public float length;
	}

	/// <summary>Plays nothing aloud: each clip it starts is written to the log.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float minDistance = 1;
		AudioClip playing;
		double playingUntil;
		float currentVolume = 1;

		/// <summary>A change while a sound plays is written to the log as that sound at its new volume.</summary>
		public float volume
		{
			get => currentVolume;
			set
			{
				if (value != currentVolume && isPlaying) Engine.Log($"sound {playing.name} ({gameObject.name}, volume {value})");
				currentVolume = value;
			}
		}

		public bool isPlaying => playing != null && Engine.time < playingUntil;

		public void Play()
		{
			if (clip == null) return;
			// A clip that is playing starts again from its beginning.
			Engine.Log($"sound {clip.name} ({gameObject.name}, volume {volume})");
			playing = clip;
			playingUntil = Engine.time + clip.length;
		}

		public void Stop() => playing = null;
		public void PlayOneShot(AudioClip clip, float volumeScale) => Engine.Log($"sound {clip?.name} ({gameObject.name}, volume {volume * volumeScale})");
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Engine.Log($"sound {clip?.name} (at {position})");
	}

	public class AnimationClip : Object { }

	public enum WrapMode { Once, Loop }

	public class AnimationState
	{
		public string name;
		public WrapMode wrapMode;
		public int layer;
		internal bool playing;
	}

	/// <summary>Keeps a state for each clip name it is asked for, and which of them play.</summary>
	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out var state)) states[name] = state = new AnimationState { name = name };
				return state;
			}
		}

		/// <summary>Plays a clip and stops the others on its layer.</summary>
		public void Play(string name)
		{
			var state = this[name];
			foreach (var other in states.Values.Where(s => s.layer == state.layer)) other.playing = false;
			state.playing = true;
		}

		public bool IsPlaying(string name) => states.TryGetValue(name, out var state) && state.playing;
		public void Stop(string name) => this[name].playing = false;

		internal override Component Clone()
		{
			var copy = (Animation)base.Clone();
			copy.states = states.Values.ToDictionary(s => s.name, s => new AnimationState { name = s.name, wrapMode = s.wrapMode, layer = s.layer });
			return copy;
		}
	}

	/// <summary>A perspective camera with a 60 degree vertical field of view, at its transform.</summary>
	public class Camera : Behaviour
	{
		public const float fieldOfView = 60;

		/// <summary>The ray from the camera through a screen point (origin bottom left).</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			// The image plane lies where half the screen's height spans half the field of view.
			float focalLength = Screen.height / 2f / (float)Math.Tan(fieldOfView / 2 * Mathf.Deg2Rad);
			var direction = new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f, focalLength);
			return new Ray(transform.position, transform.rotation * direction);
		}
	}
}
