// Stand-in for Unity's built-in components, assets and attributes (Camera, audio, colliders, rigidbodies, sprites): fields as set by the host, nothing drawn or simulated.
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float farClipPlane = 1000;

		// The active object tagged MainCamera.
		public static Camera main {
			get {
				GameObject go = GameObject.FindGameObjectWithTag ("MainCamera");
				return go == null ? null : go.camera;
			}
		}
	}

	public static class RenderSettings
	{
		public static float fogEndDistance = 300;
	}

	public class AudioClip : Object
	{
		public float length;
	}

	// A sound played is one line: its clip's name.
	public class AudioSource : Behaviour
	{
		public void PlayOneShot (AudioClip clip, float volumeScale)
		{
			PlayClipAtPoint (clip, transform.position);
		}

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position)
		{
			Console.WriteLine ("Sound " + clip.name);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
		public static bool pause;
	}

	public static class Handheld
	{
		public static void Vibrate ()
		{
			Console.WriteLine ("Vibrate");
		}
	}

	// A box centred on its transform, of the size the host sets.
	public class Collider : Component
	{
		public Vector3 size;

		public Bounds bounds { get { return new Bounds (transform.position, size); } }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class ControllerColliderHit
	{
		public GameObject gameObject;
	}

	public class Texture2D : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute (string header)
		{
		}
	}

	public class HideInInspector : Attribute
	{
	}

	public class SerializeField : Attribute
	{
	}

	// AddComponent adds the required type first.
	public class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent (Type type)
		{
			this.type = type;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	// The scripts import this namespace and call nothing in it.
	class Placeholder
	{
	}
}
