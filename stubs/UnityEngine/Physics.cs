// Stand-in for the Unity engine's physics: Rigidbody motion (gravity, AddForce, Sleep),
// box and sphere colliders taken as axis-aligned boxes, trigger and collision messages (Enter
// once, Stay each step, Exit on parting), Physics.Raycast and layers. No collision response.
using System;
using System.Collections.Generic;
using StandIn;

namespace UnityEngine
{
	public enum ForceMode { VelocityChange }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public bool useGravity = true;
		public bool isKinematic;
		bool sleeping;

		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }

		// A velocity change acts at once.
		public void AddForce(Vector3 force, ForceMode mode)
		{
			sleeping = false;
			velocity += force;
		}

		public void Sleep()
		{
			sleeping = true;
			velocity = angularVelocity = Vector3.zero;
		}

		internal void Integrate(float dt)
		{
			if (isKinematic) return;
			if (sleeping && velocity == Vector3.zero) return;
			sleeping = false;
			if (useGravity) velocity += new Vector3(0, -9.81f * dt, 0);
			transform.position += velocity * dt;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		internal virtual Vector3 Extents { get { return Vector3.zero; } }

		internal void Box(out Vector3 min, out Vector3 max)
		{
			Vector3 s = transform.lossyScale;
			Vector3 c = transform.position;
			Vector3 e = Vector3.Scale(Extents, new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)));
			min = c - e;
			max = c + e;
		}

		internal Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
					if (t.gameObject.GetComponent<Rigidbody>() is Rigidbody r) return r;
				return null;
			}
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		internal override Vector3 Extents { get { return size * 0.5f; } }
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
		/// <summary>
		/// Box scales this along each axis separately, so a stretched sphere becomes a stretched
		/// box, while Unity scales a sphere's radius by the largest absolute scale component and
		/// keeps it round.
		/// </summary>
		internal override Vector3 Extents { get { return new Vector3(radius, radius, radius); } }
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class LayerMask
	{
		public static int NameToLayer(string name) { return name == "Default" ? 0 : name == "NoHit" ? Physics.NoHitLayer : -1; }
	}

	public static class Physics
	{
		internal const int NoHitLayer = 8;
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		internal static void Reset() { touching = new HashSet<(Collider, Collider)>(); }

		static bool Touches(Collider c)
		{
			return c.enabled && c.gameObject.layer != NoHitLayer && Host.IsLive(c.gameObject);
		}

		// One physics step: bodies move, then contacts are found and their messages sent.
		internal static void Step(float dt)
		{
			foreach (Rigidbody r in Host.Live<Rigidbody>()) r.Integrate(dt);
			List<Collider> colliders = Host.Live<Collider>().FindAll(Touches);
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
			{
				Collider a = colliders[i];
				a.Box(out Vector3 amin, out Vector3 amax);
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider b = colliders[j];
					if (a.gameObject == b.gameObject || (a.attachedRigidbody == null && b.attachedRigidbody == null)) continue;
					b.Box(out Vector3 bmin, out Vector3 bmax);
					if (amin.x > bmax.x || bmin.x > amax.x || amin.y > bmax.y || bmin.y > amax.y ||
					    amin.z > bmax.z || bmin.z > amax.z) continue;
					now.Add((a, b));
					Contact(a, b, touching.Contains((a, b)) ? "Stay" : "Enter");
				}
			}
			foreach (var pair in touching)
				if (!now.Contains(pair) && pair.Item1 != null && pair.Item2 != null) Contact(pair.Item1, pair.Item2, "Exit");
			touching = now;
		}

		static void Contact(Collider a, Collider b, string phase)
		{
			bool trigger = a.isTrigger || b.isTrigger;
			string message = (trigger ? "OnTrigger" : "OnCollision") + phase;
			Deliver(a.gameObject, message, trigger ? (object)b : new Collision { collider = b });
			Deliver(b.gameObject, message, trigger ? (object)a : new Collision { collider = a });
		}

		static void Deliver(GameObject target, string message, object other)
		{
			// Only enabled behaviours that are not destroyed get the message in this stub, whereas
			// Unity also sends collision and trigger messages to disabled MonoBehaviours.
			foreach (Component c in target.components.ToArray())
				if (c is MonoBehaviour m && m.enabled && !m.destroyed) Messages.Send(m, message, other);
		}

		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = default(RaycastHit);
			float best = float.MaxValue;
			foreach (Collider c in Host.Live<Collider>().FindAll(Touches))
			{
				c.Box(out Vector3 min, out Vector3 max);
				// Because near starts at 0, a box that holds the ray's origin is hit at distance 0
				// in this stub, while Unity's Raycast does not detect colliders that contain the
				// origin.
				float near = 0, far = float.MaxValue;
				if (!Slab(ray.origin.x, ray.direction.x, min.x, max.x, ref near, ref far) ||
				    !Slab(ray.origin.y, ray.direction.y, min.y, max.y, ref near, ref far) ||
				    !Slab(ray.origin.z, ray.direction.z, min.z, max.z, ref near, ref far) || near >= best) continue;
				best = near;
				hit = new RaycastHit { collider = c };
			}
			return hit.collider != null;
		}

		static bool Slab(float origin, float dir, float min, float max, ref float near, ref float far)
		{
			if (Math.Abs(dir) < 1e-9f) return origin >= min && origin <= max;
			float t1 = (min - origin) / dir, t2 = (max - origin) / dir;
			near = Math.Max(near, Math.Min(t1, t2));
			far = Math.Min(far, Math.Max(t1, t2));
			return near <= far;
		}
	}
}
