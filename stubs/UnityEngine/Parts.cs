// Stand-in for Unity's physics parts, effects, player settings and application calls (Rigidbody,
// Collider, Collision, Physics, ParticleSystem, AudioSource, Renderer, PlayerPrefs, Application,
// Debug, Random) and the UI Slider and Text. No gravity, collision detection, sound or rendering:
// a collider is a point at its transform, and PlayerPrefs lives in memory.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	[Flags]
	public enum RigidbodyConstraints
	{
		FreezePositionY = 4,
		FreezeRotationX = 16,
		FreezeRotationY = 32,
		FreezeRotationZ = 64
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public RigidbodyConstraints constraints;

		/// <summary>
		/// A force acting for one physics step on a body of mass 1.
		/// </summary>
		public void AddForce(Vector3 force)
		{
			this.velocity += force * Time.deltaTime;
		}

		/// <summary>
		/// A push away from the point that falls to nothing at the radius. The upwards modifier
		/// is not modelled.
		/// </summary>
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			Vector3 away = this.transform.position - explosionPosition;
			if (away.magnitude < explosionRadius)
			{
				this.AddForce(away.normalized * explosionForce * (1f - away.magnitude / explosionRadius));
			}
		}
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public static class Physics
	{
		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			return GameObject.Active<Collider>().Where(collider => Vector3.Distance(collider.transform.position, position) <= radius).ToArray();
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;

		public void Play()
		{
			this.isPlaying = true;
		}
	}

	public class AudioSource : Component
	{
		public bool isPlaying;

		public float pitch = 1f;

		public void Play()
		{
			this.isPlaying = true;
		}
	}

	public class Texture
	{
	}

	public class Material
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return ints.GetValueOrDefault(key);
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; private set; }

		/// <summary>
		/// Ends the scene: its objects, Invokes and coroutines go.
		/// </summary>
		public static void LoadLevel(string name)
		{
			foreach (GameObject gameObject in GameObject.scene)
			{
				gameObject.destroyed = true;
			}
			GameObject.scene.Clear();
			PlayerLoop.routines.Clear();
			loadedLevelName = name;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Random
	{
		private static readonly System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}
}

namespace UnityEngine.UI
{
	public class Slider : MonoBehaviour
	{
		public float value;
	}

	public class Text : MonoBehaviour
	{
		public string text;
	}
}

namespace UnityEngine.SceneManagement
{
}

namespace UnityEngine.SocialPlatforms
{
}
