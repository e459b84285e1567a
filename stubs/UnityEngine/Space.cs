// Stand-in for Unity's Vector3, Quaternion, Transform and RectTransform. Rotations turn about y
// only, in degrees: 0 faces +z, 90 faces +x, and right is forward turned 90 degrees clockwise
// seen from above. No hierarchy: parent is only held, so local and world positions are one.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero
		{
			get { return new Vector3(0f, 0f, 0f); }
		}

		public float magnitude
		{
			get { return (float)Math.Sqrt(this.x * this.x + this.y * this.y + this.z * this.z); }
		}

		public Vector3 normalized
		{
			get { return this.magnitude > 0f ? this / this.magnitude : zero; }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator -(Vector3 a)
		{
			return new Vector3(-a.x, -a.y, -a.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator /(Vector3 a, float d)
		{
			return new Vector3(a.x / d, a.y / d, a.z / d);
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0f, 1f);
		}

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 rest = target - current;
			return rest.magnitude <= maxDistanceDelta ? target : current + rest.normalized * maxDistanceDelta;
		}

		public override string ToString()
		{
			return "(" + this.x.ToString("F1") + ", " + this.y.ToString("F1") + ", " + this.z.ToString("F1") + ")";
		}
	}

	/// <summary>
	/// Holds Euler angles directly, unlike Unity's Quaternion, which stores x, y, z and w
	/// components.
	/// </summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation;

		public Transform parent;

		/// <summary>
		/// Always equals position in this stub; in Unity, localPosition is relative to the parent.
		/// </summary>
		public Vector3 localPosition
		{
			get { return this.position; }
			set { this.position = value; }
		}

		public Vector3 eulerAngles
		{
			get { return this.rotation.eulerAngles; }
			set { this.rotation.eulerAngles = value; }
		}

		public Vector3 forward
		{
			get
			{
				double yaw = this.eulerAngles.y * Math.PI / 180.0;
				return new Vector3((float)Math.Sin(yaw), 0f, (float)Math.Cos(yaw));
			}
		}

		public Vector3 right
		{
			get { return new Vector3(this.forward.z, 0f, -this.forward.x); }
		}

		/// <summary>
		/// Turns about y only, so the height of the target is ignored; Unity's LookAt also tilts
		/// toward it.
		/// </summary>
		public void LookAt(Vector3 worldPosition)
		{
			Vector3 direction = worldPosition - this.position;
			this.eulerAngles = new Vector3(0f, (float)(Math.Atan2(direction.x, direction.z) * 180.0 / Math.PI), 0f);
		}
	}

	public class RectTransform : Transform
	{
	}
}
