// Stands in for Unity's physics, plainly: Rigidbody integrates its forces, colliders are world bounds, trigger/collision overlaps send messages, Raycast hits bounds and the ground plane y = 0.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
		FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126,
	}

	/// <summary>Moves by its velocity under gravity, drag and the forces added; nothing turns it.</summary>
	public class Rigidbody : Component
	{
		Vector3 m_Force;
		public float mass { get; set; } = 1f;
		public float drag { get; set; }
		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }
		public RigidbodyConstraints constraints { get; set; }
		public Vector3 centerOfMass { get; set; }

		public void AddForce(Vector3 force) { m_Force += force; }
		/// <summary>Only the force's linear part acts.</summary>
		public void AddForceAtPosition(Vector3 force, Vector3 position) => AddForce(force);

		internal void Integrate(float dt)
		{
			Vector3 v = velocity + (m_Force / mass + Physics.gravity) * dt;
			v *= Mathf.Clamp01(1f - drag * dt);
			RigidbodyConstraints c = constraints;
			if ((c & RigidbodyConstraints.FreezePositionX) != 0) v.x = 0;
			if ((c & RigidbodyConstraints.FreezePositionY) != 0) v.y = 0;
			if ((c & RigidbodyConstraints.FreezePositionZ) != 0) v.z = 0;
			velocity = v;
			transform.position += v * dt;
			m_Force = Vector3.zero;
		}
	}

	public class Collider : Component
	{
		public bool isTrigger { get; set; }
		public Rigidbody attachedRigidbody => GetComponentInParent<Rigidbody>();
		internal virtual Bounds LocalBox => new Bounds(Vector3.zero, Vector3.one);
		public Bounds bounds { get { Bounds b = LocalBox; return Physics.WorldBounds(transform, b.center, b.size); } }
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default(RaycastHit);
			if (!bounds.IntersectRay(ray, out float d) || d > maxDistance) return false;
			hitInfo = new RaycastHit { point = ray.GetPoint(d), distance = d };
			return true;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 size { get; set; } = Vector3.one;
		internal override Bounds LocalBox => new Bounds(Vector3.zero, size);
	}

	public struct ContactPoint
	{
		public Vector3 point { get; internal set; }
		public Vector3 normal { get; internal set; }
		public Collider otherCollider { get; internal set; }
	}

	public class Collision
	{
		/// <summary>
		/// Only the contact list is filled; Unity's Collision also reports the other collider, its
		/// GameObject and the relative velocity.
		/// </summary>
		public ContactPoint[] contacts { get; internal set; } = new ContactPoint[0];
	}

	/// <summary>
	/// Only point and distance are set; Unity's RaycastHit also gives the collider, normal and
	/// transform that were hit.
	/// </summary>
	public struct RaycastHit
	{
		public Vector3 point { get; set; }
		public float distance { get; set; }
	}

	public class Physics
	{
		/// <summary>
		/// Fixed at -9.81 on y and read-only here, unlike Unity, where Physics.gravity can be set.
		/// </summary>
		public static Vector3 gravity => new Vector3(0, -9.81f, 0);
		static HashSet<(Collider, Collider)> s_Touching = new HashSet<(Collider, Collider)>();

		internal static Bounds WorldBounds(Transform t, Vector3 center, Vector3 size)
		{
			Vector3 e = size * 0.5f;
			Bounds b = new Bounds(t.TransformPoint(center), Vector3.zero);
			for (int i = 0; i < 8; i++) b.Encapsulate(t.TransformPoint(center + new Vector3((i & 1) == 0 ? -e.x : e.x, (i & 2) == 0 ? -e.y : e.y, (i & 4) == 0 ? -e.z : e.z)));
			return b;
		}

		static IEnumerable<Collider> Live() => EngineHost.FindAll(typeof(Collider), false).Cast<Collider>();

		/// <summary>One fixed step: move the bodies, then send trigger and collision messages for bounds that overlap.</summary>
		internal static void Step(float dt)
		{
			foreach (Rigidbody rb in EngineHost.FindAll(typeof(Rigidbody), false).Cast<Rigidbody>().ToArray()) rb.Integrate(dt);
			Collider[] all = Live().ToArray();
			Bounds[] bounds = all.Select(c => c.bounds).ToArray();
			Rigidbody[] bodies = all.Select(c => c.attachedRigidbody).ToArray();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Length; i++)
				for (int j = i + 1; j < all.Length; j++)
				{
					if (bodies[i] == bodies[j] || !bounds[i].Intersects(bounds[j])) continue;
					now.Add((all[i], all[j]));
				}
			(Collider, Collider)[] before = s_Touching.ToArray();
			s_Touching = now;
			foreach (var p in now) Contact(p, before.Contains(p) ? "Stay" : "Enter");
			foreach (var p in before) if (!now.Contains(p) && p.Item1 && p.Item2) Contact(p, "Exit");
		}

		static void Contact((Collider a, Collider b) p, string phase)
		{
			if (!p.a || !p.b) return;
			if (p.a.isTrigger || p.b.isTrigger) { Tell(p.a, "OnTrigger" + phase, p.b); Tell(p.b, "OnTrigger" + phase, p.a); return; }
			Tell(p.a, "OnCollision" + phase, Hit(p.a, p.b));
			Tell(p.b, "OnCollision" + phase, Hit(p.b, p.a));
		}

		static Collision Hit(Collider self, Collider other)
		{
			Bounds a = self.bounds, b = other.bounds;
			Vector3 point = (Vector3.Max(a.min, b.min) + Vector3.Min(a.max, b.max)) * 0.5f;
			Vector3 normal = (a.center - b.center).normalized;
			return new Collision { contacts = new[] { new ContactPoint { point = point, normal = normal, otherCollider = other } } };
		}

		/// <summary>Messages go to the scripts on the collider's object and, if elsewhere, on its Rigidbody's object.</summary>
		static void Tell(Collider c, string message, object arg)
		{
			GameObject go = c.gameObject;
			go.SendMessage(message, arg);
			GameObject body = c.attachedRigidbody?.gameObject;
			if (body != null && body != go) body.SendMessage(message, arg);
		}

		/// <summary>The nearest hit against collider bounds and the ground plane y = 0; every object is on layer 0.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			List<RaycastHit> hits = new List<RaycastHit>();
			if ((layerMask & 1) != 0)
			{
				foreach (Collider c in Live()) if (c.Raycast(ray, out RaycastHit h, maxDistance)) hits.Add(h);
				float d = ray.direction.y != 0f ? -ray.origin.y / ray.direction.y : -1f;
				if (d >= 0f && d <= maxDistance) hits.Add(new RaycastHit { point = ray.GetPoint(d), distance = d });
			}
			hitInfo = hits.OrderBy(h => h.distance).FirstOrDefault();
			return hits.Count > 0;
		}
		internal static void Reset() => s_Touching.Clear();
	}
}
