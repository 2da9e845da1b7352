// Stand-in for the Unity engine, not Unity itself: vectors, rotations, rects, the camera's
// ray through a viewport point and a raycast that treats every collider as a sphere.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static float Dot(Vector3 a, Vector3 b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		public static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static Vector3 Reflect(Vector3 inDirection, Vector3 inNormal)
		{
			return inDirection - inNormal * (2 * Dot(inNormal, inDirection));
		}

		public float magnitude { get { return MathF.Sqrt(Dot(this, this)); } }
		/// <summary>
		/// Unity returns the zero vector when the length is near zero; here a zero vector divides
		/// by zero and gives NaN components.
		/// </summary>
		public Vector3 normalized { get { return this * (1 / magnitude); } }

		public override string ToString()
		{
			return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(u, v) * 2;
			return v + t * q.w + Vector3.Cross(u, t);
		}

		// Turns the z axis onto forward, keeping the y axis up.
		public static Quaternion LookRotation(Vector3 forward)
		{
			float yaw = MathF.Atan2(forward.x, forward.z) / 2;
			float pitch = -MathF.Asin(forward.y / forward.magnitude) / 2;
			return new Quaternion(0, MathF.Sin(yaw), 0, MathF.Cos(yaw)) * new Quaternion(MathF.Sin(pitch), 0, 0, MathF.Cos(pitch));
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static Quaternion rotation
		{
			get
			{
				Vector3 axis = new Vector3((float)generator.NextDouble() - 0.5f, (float)generator.NextDouble() - 0.5f, (float)generator.NextDouble() - 0.5f).normalized;
				float half = (float)generator.NextDouble() * MathF.PI;
				axis = axis * MathF.Sin(half);
				return new Quaternion(axis.x, axis.y, axis.z, MathF.Cos(half));
			}
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Color
	{
		public float r, g, b;

		public Color(float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
		}

		public static Color red { get { return new Color(1, 0, 0); } }
		public static Color green { get { return new Color(0, 1, 0); } }
	}

	public static class Debug
	{
		/// <summary>
		/// These bodies are empty: Unity draws these lines in the editor's Scene view, but here
		/// nothing is drawn.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public Collider collider;
	}

	public class Collider : Component
	{
		/// <summary>
		/// Unity's colliders take their shape from their type; here every collider is a sphere of
		/// this radius around its object's position.
		/// </summary>
		public float radius = 1;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main
		{
			get { return GameObject.scene.Find(g => g.activeSelf && g.tag == "MainCamera").GetComponent<Camera>(); }
		}

		public Ray ViewportPointToRay(Vector3 position)
		{
			float scale = 2 * MathF.Tan(fieldOfView * MathF.PI / 360);
			Vector3 direction = new Vector3((position.x - 0.5f) * scale * Screen.width / Screen.height, (position.y - 0.5f) * scale, 1);
			return new Ray(transform.position, transform.rotation * direction);
		}
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach(GameObject target in GameObject.scene.FindAll(g => g.activeSelf && g.GetComponent<Collider>()))
			{
				Collider collider = target.GetComponent<Collider>();
				Vector3 offset = ray.origin - target.transform.position;
				float along = Vector3.Dot(offset, ray.direction);
				float square = along * along - Vector3.Dot(offset, offset) + collider.radius * collider.radius;
				if(square < 0)
					continue;
				float distance = -along - MathF.Sqrt(square);
				// Unity does not hit a collider whose inside holds the ray's origin; here the
				// sphere's far side is hit instead.
				if(distance < 0)
					distance = -along + MathF.Sqrt(square);
				if(distance < 0 || distance >= nearest)
					continue;
				nearest = distance;
				hitInfo.point = ray.origin + ray.direction * distance;
				hitInfo.normal = (hitInfo.point - target.transform.position).normalized;
				hitInfo.collider = collider;
			}
			return hitInfo.collider;
		}
	}
}
