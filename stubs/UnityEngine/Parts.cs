// Stand-in for the Unity engine: the built-in parts of an object. They hold what the scripts set;
// nothing is drawn, simulated or heard, and a sound that starts is printed instead.
using System;

namespace UnityEngine
{
	public class Material
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();

		public override string ToString()
		{
			return "renderer " + (enabled ? "on" : "off") + " " + material.color;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;

		public Rigidbody attachedRigidbody
		{
			get { return gameObject.rigidbody; }
		}

		public override string ToString()
		{
			return "collider " + (enabled ? "on" : "off");
		}
	}

	public class Rigidbody : Component
	{
		public bool useGravity;
		public Vector3 velocity;
		public Vector3 angularVelocity;

		public override string ToString()
		{
			return "gravity " + (useGravity ? "on" : "off") + " velocity " + velocity;
		}
	}

	public class Camera : Behaviour
	{
	}

	public class Light : Behaviour
	{
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;

		public override string ToString()
		{
			return base.ToString() + " inset " + pixelInset;
		}
	}

	public class TextMesh : Component
	{
		public string text = "";

		public override string ToString()
		{
			return "text \"" + text + "\"";
		}
	}

	public class ParticleSystem : Component
	{
		public float emissionRate;
		public float startSize = 1;

		public override string ToString()
		{
			return "emission " + emissionRate + " size " + startSize;
		}
	}

	public class AudioClip : Object
	{
		public readonly float length;

		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public float pitch = 1;
		public float volume = 1;
		private double playedUntil = -1;

		public bool isPlaying
		{
			get { return Engine.now < playedUntil; }
		}

		public void Play()
		{
			// isPlaying lasts the clip's length whatever the pitch. In Unity, pitch changes how
			// fast the clip plays.
			playedUntil = Engine.now + (clip ? clip.length : 0);
			Speak(clip);
		}

		public void PlayOneShot(AudioClip one)
		{
			Speak(one);
		}

		// This line stands in for the speakers.
		private void Speak(AudioClip sound)
		{
			bool silent = volume * AudioListener.volume == 0;
			Console.WriteLine("sound: " + name + " plays " + (sound ? sound.name : "nothing") + (silent ? " (silent)" : ""));
		}

		public override string ToString()
		{
			return "audio " + (clip ? clip.name : "-") + " volume " + volume + " pitch " + pitch.ToString("0.###") + (isPlaying ? " playing" : "");
		}
	}

	public struct ContactPoint
	{
		public Vector3 point;
		public Vector3 normal;
	}

	// A contact that the host reports, as the engine's physics would.
	public class Collision
	{
		public readonly GameObject gameObject;
		public readonly Collider collider;
		public readonly ContactPoint[] contacts;

		public Collision(GameObject other)
		{
			gameObject = other;
			collider = other.collider;
			// Gives one contact at the other object's position with an upward normal. Unity's
			// physics reports where the two bodies actually touch.
			contacts = new[] { new ContactPoint { point = other.transform.position, normal = Vector3.up } };
		}
	}
}
