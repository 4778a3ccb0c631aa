// Stand-in for UnityEngine's assets and components that the scripts use: they hold their values,
// and an AudioSource keeps what it was asked to play; nothing is drawn, heard or simulated.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object
	{
		public float length;
	}
	public class GUISkin : Object { }

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class AudioSource : Behaviour
	{
		public List<AudioClip> played = new List<AudioClip>();
		public AudioClip clip;
		public bool mute, loop;
		public bool isPlaying { get; private set; }

		public void PlayOneShot(AudioClip clip) { played.Add(clip); }
		public void Play() { played.Add(clip); isPlaying = true; }
		public void Stop() { isPlaying = false; }

		// Plays the clip from a new object at that point, which is destroyed when the clip has played.
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			var source = new GameObject("One shot audio").AddComponent<AudioSource>();
			source.transform.position = position;
			source.clip = clip;
			source.Play();
			Destroy(source.gameObject, clip.length);
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public Vector3 velocity;
		public float mass = 1;

		public void AddForce(float x, float y, float z) { velocity += new Vector3(x, y, z) * (0.02f / mass); }
	}

	public class Collider : Component { }

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
	}

	public class GUIText : Behaviour
	{
		public string text;
		public Vector2 pixelOffset;
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class GUILayer : Behaviour { }

	public class Camera : Behaviour
	{
		public static Camera main => Engine.scene.SelectMany(g => g.components).OfType<Camera>().FirstOrDefault();
	}
}
