// Stand-in for the Unity engine (UnityEngine): colliders with world bounds, rigidbodies that move by
// their velocity, trigger and collision messages, raycasts and the camera ray. No gravity and no
// collision response. Not Unity: only what the scripts in src/ call, see ../shared/ENGINE.md.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;
		internal virtual Vector3 Centre => transform.position;
		internal virtual Vector3 HalfSize => Vector3.zero;

		/// <summary>The axis-aligned box around the shape, turned by its object's rotation.</summary>
		internal void Box(out Vector3 min, out Vector3 max)
		{
			var q = transform.rotation;
			var e = HalfSize;
			var ax = q * new Vector3(e.x, 0, 0);
			var ay = q * new Vector3(0, e.y, 0);
			var az = q * new Vector3(0, 0, e.z);
			var half = new Vector3(Math.Abs(ax.x) + Math.Abs(ay.x) + Math.Abs(az.x),
				Math.Abs(ax.y) + Math.Abs(ay.y) + Math.Abs(az.y), Math.Abs(ax.z) + Math.Abs(ay.z) + Math.Abs(az.z));
			min = Centre - half;
			max = Centre + half;
		}
	}

	/// <summary>A capsule whose height lies along one of its object's axes: direction 0 is x, 1 is y, 2 is z.</summary>
	public class CapsuleCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		public float height = 2;
		public int direction = 1;
		internal override Vector3 Centre => transform.position + transform.rotation * center;
		internal override Vector3 HalfSize
		{
			get
			{
				float along = Math.Max(radius, height / 2);
				return new Vector3(direction == 0 ? along : radius, direction == 1 ? along : radius, direction == 2 ? along : radius);
			}
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		public void AddForce(Vector3 force) => velocity += force / mass * Time.fixedDeltaTime;
	}

	public struct ContactPoint
	{
		public Vector3 normal;
	}

	public class Collision
	{
		public ContactPoint[] contacts;
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>The nearest collider that the ray meets, leaving out any that holds its origin.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = default;
			float best = float.MaxValue;
			foreach (var c in Object.FindObjectsOfType<Collider>())
			{
				c.Box(out var min, out var max);
				float near = 0, far = float.MaxValue;
				bool inside = true;
				for (int axis = 0; axis < 3; axis++)
				{
					float o = Get(ray.origin, axis), d = Get(ray.direction, axis), lo = Get(min, axis), hi = Get(max, axis);
					inside &= o >= lo && o <= hi;
					if (Math.Abs(d) < 1e-9f)
					{
						if (o < lo || o > hi) far = -1;
						continue;
					}
					float t1 = (lo - o) / d, t2 = (hi - o) / d;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (inside || near > far || near >= best) continue;
				best = near;
				hit = new RaycastHit { point = ray.origin + ray.direction * near, collider = c };
			}
			return hit.collider != null;
		}
		static float Get(Vector3 v, int axis) => axis == 0 ? v.x : axis == 1 ? v.y : v.z;

		static bool Overlap(Collider a, Collider b)
		{
			a.Box(out var amin, out var amax);
			b.Box(out var bmin, out var bmax);
			return amin.x <= bmax.x && bmin.x <= amax.x && amin.y <= bmax.y && bmin.y <= amax.y && amin.z <= bmax.z && bmin.z <= amax.z;
		}

		/// <summary>One physics step: bodies move, then the trigger and collision messages go to both objects.</summary>
		internal static void Step()
		{
			foreach (var body in Object.FindObjectsOfType<Rigidbody>())
				body.transform.position += body.velocity * Time.fixedDeltaTime;
			var touching = new HashSet<(Collider, Collider)>();
			var colliding = new HashSet<(Collider, Collider)>();
			var all = Object.FindObjectsOfType<Collider>();
			for (int i = 0; i < all.Length; i++)
				for (int j = i + 1; j < all.Length; j++)
				{
					Collider a = all[i], b = all[j];
					if (a.gameObject == b.gameObject || !Overlap(a, b)) continue;
					if (a.GetComponent<Rigidbody>() is null && b.GetComponent<Rigidbody>() is null) continue;
					if (a.isTrigger || b.isTrigger)
					{
						touching.Add((a, b));
						if (!Engine.touching.Contains((a, b))) Both(a, b, "OnTriggerEnter");
						Both(a, b, "OnTriggerStay");
					}
					else
					{
						colliding.Add((a, b));
						if (Engine.colliding.Contains((a, b))) continue;
						Engine.SendToObject(a.gameObject, "OnCollisionEnter", Hit(a, b));
						Engine.SendToObject(b.gameObject, "OnCollisionEnter", Hit(b, a));
					}
				}
			foreach (var (a, b) in Engine.touching)
				if (!touching.Contains((a, b)) && a.gameObject.Live && b.gameObject.Live) Both(a, b, "OnTriggerExit");
			Engine.touching = touching;
			Engine.colliding = colliding;
		}

		static void Both(Collider a, Collider b, string message)
		{
			Engine.SendToObject(a.gameObject, message, b);
			Engine.SendToObject(b.gameObject, message, a);
		}

		static Collision Hit(Collider self, Collider other) => new Collision
		{
			contacts = new[] { new ContactPoint { normal = (self.Centre - other.Centre).normalized } }
		};
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main => Engine.objects.Where(g => g.Live && g.tag == "MainCamera")
			.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

		/// <summary>A ray from the camera through a screen point, by its rotation, field of view and the screen size.</summary>
		public Ray ScreenPointToRay(Vector3 point)
		{
			float half = Screen.height / 2f;
			float scale = (float)Math.Tan(fieldOfView * Math.PI / 360) / half;
			var local = new Vector3((point.x - Screen.width / 2f) * scale, (point.y - half) * scale, 1);
			return new Ray(transform.position, transform.rotation * local);
		}
	}
}
