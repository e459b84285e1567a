// Stand-in for the Unity engine's object model and player loop (UnityEngine.Object, GameObject,
// Component, MonoBehaviour, Transform, Time, coroutines). Not the engine: no rendering, sound,
// gravity or collision detection, and no hierarchy (Transform.parent is only held). The host, an
// example or a test, builds the scene, runs it with PlayerLoop.Run and sends collision and trigger
// messages itself with GameObject.SendMessage.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)(Object)((GameObject)(Object)original).Copy();
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			T copy = Instantiate(original);
			Transform transform = ((GameObject)(Object)copy).transform;
			transform.position = position;
			transform.rotation = rotation;
			return copy;
		}

		/// <summary>
		/// The components of type T on the active objects of the scene.
		/// </summary>
		public static T[] FindObjectsOfType<T>() where T : Component
		{
			return GameObject.Active<T>().ToArray();
		}

		public static void Destroy(Object obj)
		{
			GameObject gameObject = (GameObject)obj;
			gameObject.destroyed = true;
			GameObject.scene.Remove(gameObject);
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();

		internal List<Component> components = new List<Component>();

		internal bool destroyed;

		public Transform transform;

		public string tag = "Untagged";

		public bool activeSelf = true;

		public GameObject()
		{
			this.AddComponent<Transform>();
			scene.Add(this);
		}

		public void SetActive(bool value)
		{
			this.activeSelf = value;
		}

		public T GetComponent<T>() where T : class
		{
			return this.components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Adding a Transform (a RectTransform for a UI object) replaces the one the object has.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			if (component is Transform transform)
			{
				this.components.Remove(this.transform);
				this.transform = transform;
			}
			this.components.Add(component);
			return component;
		}

		/// <summary>
		/// Calls the named method, public or not, on each behaviour of this object that has it.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour behaviour in this.components.OfType<MonoBehaviour>().ToList())
			{
				behaviour.Call(methodName, value);
			}
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return scene.FirstOrDefault(gameObject => gameObject.activeSelf && gameObject.tag == tag);
		}

		internal static List<T> Active<T>()
		{
			return scene.Where(gameObject => gameObject.activeSelf).SelectMany(gameObject => gameObject.components.OfType<T>()).ToList();
		}

		/// <summary>
		/// A serialised copy: an active object in the scene with a copy of each component, each
		/// list and array field copied too, so the copy never shares them with the original.
		/// </summary>
		internal GameObject Copy()
		{
			GameObject copy = (GameObject)this.MemberwiseClone();
			copy.components = new List<Component>();
			copy.activeSelf = true;
			foreach (Component original in this.components)
			{
				Component component = (Component)original.CopyFields();
				component.gameObject = copy;
				if (original == this.transform)
				{
					copy.transform = (Transform)component;
				}
				copy.components.Add(component);
			}
			scene.Add(copy);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return this.gameObject.transform; }
		}

		public string tag
		{
			get { return this.gameObject.tag; }
		}

		public T GetComponent<T>() where T : class
		{
			return this.gameObject.GetComponent<T>();
		}

		internal virtual object CopyFields()
		{
			object copy = this.MemberwiseClone();
			for (Type type = this.GetType(); type != typeof(Component); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = field.GetValue(this);
					if (value is Array array)
					{
						field.SetValue(copy, array.Clone());
					}
					else if (value is IList && field.FieldType.IsGenericType)
					{
						field.SetValue(copy, Activator.CreateInstance(field.FieldType, value));
					}
				}
			}
			return copy;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		internal override object CopyFields()
		{
			MonoBehaviour copy = (MonoBehaviour)base.CopyFields();
			copy.started = false;
			return copy;
		}

		public void Invoke(string methodName, float time)
		{
			this.StartCoroutine(this.CallLater(methodName, time));
		}

		private IEnumerator CallLater(string methodName, float time)
		{
			yield return new WaitForSeconds(time);
			this.Call(methodName, null);
		}

		/// <summary>
		/// Runs the routine to its first yield at once; the player loop resumes it after a
		/// WaitForSeconds, or on the next frame for anything else that it yields.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				PlayerLoop.routines.Add(new PlayerLoop.Routine
				{
					owner = this,
					steps = routine,
					due = Time.time + (wait != null ? wait.seconds : Time.deltaTime)
				});
			}
		}

		internal void Call(string methodName, object value)
		{
			MethodInfo method = this.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
			{
				object[] arguments = method.GetParameters().Length == 0 ? null : new object[] { value };
				method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, arguments, null);
			}
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class WaitForEndOfFrame
	{
	}

	public static class Time
	{
		public static readonly float deltaTime = 0.02f;

		public static float time { get; internal set; }
	}

	/// <summary>
	/// The stand-in's own entry: runs frames as the engine does, one Time.deltaTime each.
	/// </summary>
	public static class PlayerLoop
	{
		internal class Routine
		{
			public MonoBehaviour owner;

			public IEnumerator steps;

			public float due;
		}

		internal static readonly List<Routine> routines = new List<Routine>();

		public static void Run(float seconds)
		{
			for (int frame = (int)Math.Round(seconds / Time.deltaTime); frame > 0; frame--)
			{
				foreach (MonoBehaviour behaviour in GameObject.Active<MonoBehaviour>())
				{
					if (!behaviour.started && Live(behaviour))
					{
						behaviour.started = true;
						behaviour.Call("Start", null);
					}
				}
				Each("FixedUpdate");
				foreach (Rigidbody body in GameObject.Active<Rigidbody>())
				{
					Vector3 step = body.velocity * Time.deltaTime;
					if ((body.constraints & RigidbodyConstraints.FreezePositionY) != 0)
					{
						step.y = 0f;
					}
					body.transform.position += step;
				}
				Each("Update");
				foreach (Routine routine in routines.Where(routine => routine.due <= Time.time).ToList())
				{
					routines.Remove(routine);
					if (!routine.owner.gameObject.destroyed)
					{
						routine.owner.StartCoroutine(routine.steps);
					}
				}
				Time.time += Time.deltaTime;
			}
		}

		private static void Each(string message)
		{
			foreach (MonoBehaviour behaviour in GameObject.Active<MonoBehaviour>())
			{
				if (behaviour.started && Live(behaviour))
				{
					behaviour.Call(message, null);
				}
			}
		}

		private static bool Live(MonoBehaviour behaviour)
		{
			return !behaviour.gameObject.destroyed && behaviour.gameObject.activeSelf;
		}
	}
}
