// Stands in for Unity's physics, plainly: Rigidbody integrates its forces, colliders are world bounds, trigger/collision overlaps send messages, Raycast hits bounds and the ground plane y = 0.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }
	public enum QueryTriggerInteraction { UseGlobal, Ignore, Collide }
	public enum RigidbodyInterpolation { None, Interpolate, Extrapolate }
	public enum CollisionDetectionMode { Discrete, Continuous, ContinuousDynamic, ContinuousSpeculative }
	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
		FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126,
	}

	public struct LayerMask
	{
		int m_Mask;
		public int value { get { return m_Mask; } set { m_Mask = value; } }
		public static implicit operator int(LayerMask mask) => mask.m_Mask;
		public static implicit operator LayerMask(int intVal) => new LayerMask { m_Mask = intVal };
		static readonly string[] s_Names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
		public static int NameToLayer(string layerName) => Array.IndexOf(s_Names, layerName);
		public static string LayerToName(int layer) => layer >= 0 && layer < s_Names.Length ? s_Names[layer] : "";
		public static int GetMask(params string[] layerNames) => layerNames.Select(NameToLayer).Where(l => l >= 0).Aggregate(0, (m, l) => m | (1 << l));
	}

	public class PhysicMaterial : Object
	{
		public float dynamicFriction { get; set; } = 0.6f;
		public float staticFriction { get; set; } = 0.6f;
		public float bounciness { get; set; }
	}

	public class Rigidbody : Component
	{
		Vector3 m_Force, m_Torque;
		Vector3? m_CenterOfMass;
		public float mass { get; set; } = 1f;
		public float drag { get; set; }
		public float angularDrag { get; set; } = 0.05f;
		public bool useGravity { get; set; } = true;
		public bool isKinematic { get; set; }
		public bool detectCollisions { get; set; } = true;
		public bool freezeRotation { get { return (constraints & RigidbodyConstraints.FreezeRotation) == RigidbodyConstraints.FreezeRotation; } set { constraints = value ? constraints | RigidbodyConstraints.FreezeRotation : constraints & ~RigidbodyConstraints.FreezeRotation; } }
		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }
		public float maxAngularVelocity { get; set; } = 7f;
		public float maxDepenetrationVelocity { get; set; } = 10f;
		public float sleepThreshold { get; set; } = 0.005f;
		public int solverIterations { get; set; } = 6;
		public RigidbodyConstraints constraints { get; set; }
		public RigidbodyInterpolation interpolation { get; set; }
		public CollisionDetectionMode collisionDetectionMode { get; set; }
		public Vector3 inertiaTensor { get; set; } = Vector3.one;
		public Quaternion inertiaTensorRotation { get; set; } = Quaternion.identity;
		public Vector3 centerOfMass { get { return m_CenterOfMass ?? Vector3.zero; } set { m_CenterOfMass = value; } }
		public Vector3 worldCenterOfMass => transform.TransformPoint(centerOfMass);
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
		public void ResetCenterOfMass() { m_CenterOfMass = null; }
		public void ResetInertiaTensor() { inertiaTensor = Vector3.one; }
		public void MovePosition(Vector3 position) { transform.position = position; }
		public void MoveRotation(Quaternion rot) { transform.rotation = rot; }
		public void Sleep() { velocity = angularVelocity = Vector3.zero; }
		public void WakeUp() { }
		public bool IsSleeping() => false;

		public void AddForce(Vector3 force) => AddForce(force, ForceMode.Force);
		public void AddForce(Vector3 force, ForceMode mode)
		{
			switch (mode)
			{
				case ForceMode.Force: m_Force += force; break;
				case ForceMode.Acceleration: m_Force += force * mass; break;
				case ForceMode.Impulse: velocity += force / mass; break;
				case ForceMode.VelocityChange: velocity += force; break;
			}
		}
		public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z));
		public void AddForce(float x, float y, float z, ForceMode mode) => AddForce(new Vector3(x, y, z), mode);
		public void AddRelativeForce(Vector3 force) => AddForce(transform.TransformDirection(force));
		public void AddRelativeForce(Vector3 force, ForceMode mode) => AddForce(transform.TransformDirection(force), mode);
		/// <summary>Only the force's linear part acts.</summary>
		public void AddForceAtPosition(Vector3 force, Vector3 position) => AddForce(force);
		public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode) => AddForce(force, mode);
		public void AddTorque(Vector3 torque) => AddTorque(torque, ForceMode.Force);
		public void AddTorque(Vector3 torque, ForceMode mode)
		{
			switch (mode)
			{
				case ForceMode.Force: m_Torque += torque; break;
				case ForceMode.Acceleration: m_Torque += torque * mass; break;
				case ForceMode.Impulse: angularVelocity += torque / mass; break;
				case ForceMode.VelocityChange: angularVelocity += torque; break;
			}
		}
		public void AddTorque(float x, float y, float z) => AddTorque(new Vector3(x, y, z));
		public void AddRelativeTorque(Vector3 torque) => AddTorque(transform.TransformDirection(torque));
		public void AddRelativeTorque(Vector3 torque, ForceMode mode) => AddTorque(transform.TransformDirection(torque), mode);
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius) { }
		public Vector3 GetPointVelocity(Vector3 worldPoint) => velocity + Vector3.Cross(angularVelocity, worldPoint - worldCenterOfMass);
		public Vector3 GetRelativePointVelocity(Vector3 relativePoint) => GetPointVelocity(transform.TransformPoint(relativePoint));

		internal void Integrate(float dt)
		{
			if (isKinematic) { m_Force = m_Torque = Vector3.zero; return; }
			Vector3 v = velocity + (m_Force / mass + (useGravity ? Physics.gravity : Vector3.zero)) * dt;
			v *= Mathf.Clamp01(1f - drag * dt);
			Vector3 w = (angularVelocity + m_Torque / mass * dt) * Mathf.Clamp01(1f - angularDrag * dt);
			if (w.magnitude > maxAngularVelocity) w = w.normalized * maxAngularVelocity;
			RigidbodyConstraints c = constraints;
			if ((c & RigidbodyConstraints.FreezePositionX) != 0) v.x = 0;
			if ((c & RigidbodyConstraints.FreezePositionY) != 0) v.y = 0;
			if ((c & RigidbodyConstraints.FreezePositionZ) != 0) v.z = 0;
			if ((c & RigidbodyConstraints.FreezeRotationX) != 0) w.x = 0;
			if ((c & RigidbodyConstraints.FreezeRotationY) != 0) w.y = 0;
			if ((c & RigidbodyConstraints.FreezeRotationZ) != 0) w.z = 0;
			velocity = v;
			angularVelocity = w;
			transform.position += v * dt;
			if (w != Vector3.zero) transform.rotation = Quaternion.AngleAxis(w.magnitude * dt * Mathf.Rad2Deg, w) * transform.rotation;
			m_Force = m_Torque = Vector3.zero;
		}
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		public float contactOffset { get; set; } = 0.01f;
		public PhysicMaterial material { get; set; }
		public PhysicMaterial sharedMaterial { get { return material; } set { material = value; } }
		public Rigidbody attachedRigidbody => GetComponentInParent<Rigidbody>();
		internal virtual Bounds LocalBox => new Bounds(Vector3.zero, Vector3.one);
		public Bounds bounds { get { Bounds b = LocalBox; return Physics.WorldBounds(transform, b.center, b.size); } }
		public Vector3 ClosestPoint(Vector3 position) => bounds.ClosestPoint(position);
		public Vector3 ClosestPointOnBounds(Vector3 position) => bounds.ClosestPoint(position);
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default(RaycastHit);
			if (!bounds.IntersectRay(ray, out float d) || d > maxDistance) return false;
			hitInfo = new RaycastHit { point = ray.GetPoint(d), distance = d, normal = -ray.direction, collider = this };
			return true;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
		internal override Bounds LocalBox => new Bounds(center, size);
	}

	public class SphereCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
		internal override Bounds LocalBox => new Bounds(center, Vector3.one * radius * 2f);
	}

	public class CapsuleCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
		public float height { get; set; } = 2f;
		public int direction { get; set; } = 1;
		internal override Bounds LocalBox { get { Vector3 s = Vector3.one * radius * 2f; s[direction] = Mathf.Max(height, radius * 2f); return new Bounds(center, s); } }
	}

	public class MeshCollider : Collider
	{
		public Mesh sharedMesh { get; set; }
		public bool convex { get; set; }
		internal override Bounds LocalBox => sharedMesh?.bounds ?? new Bounds(Vector3.zero, Vector3.one);
	}

	public struct ContactPoint
	{
		public Vector3 point { get; internal set; }
		public Vector3 normal { get; internal set; }
		public Collider thisCollider { get; internal set; }
		public Collider otherCollider { get; internal set; }
		public float separation { get; internal set; }
	}

	public class Collision
	{
		public Collider collider { get; internal set; }
		public Rigidbody rigidbody => collider?.attachedRigidbody;
		public GameObject gameObject => collider?.gameObject;
		public Transform transform => collider?.transform;
		public Vector3 relativeVelocity { get; internal set; }
		public Vector3 impulse { get; internal set; }
		public ContactPoint[] contacts { get; internal set; } = new ContactPoint[0];
		public int contactCount => contacts.Length;
		public ContactPoint GetContact(int index) => contacts[index];
	}

	public struct RaycastHit
	{
		public Vector3 point { get; set; }
		public Vector3 normal { get; set; }
		public float distance { get; set; }
		public Vector2 textureCoord { get; set; }
		public Vector3 barycentricCoordinate { get; set; }
		public int triangleIndex { get; set; }
		public Collider collider { get; internal set; }
		public Transform transform => collider?.transform;
		public Rigidbody rigidbody => collider?.attachedRigidbody;
	}

	public class Physics
	{
		public const int IgnoreRaycastLayer = 4;
		public const int DefaultRaycastLayers = -5;
		public const int AllLayers = -1;
		public static Vector3 gravity { get; set; } = new Vector3(0, -9.81f, 0);
		public static bool queriesHitTriggers { get; set; } = true;
		static HashSet<(Collider, Collider)> s_Touching = new HashSet<(Collider, Collider)>();

		internal static Bounds WorldBounds(Transform t, Vector3 center, Vector3 size)
		{
			Vector3 e = size * 0.5f;
			Bounds b = new Bounds(t.TransformPoint(center), Vector3.zero);
			for (int i = 0; i < 8; i++) b.Encapsulate(t.TransformPoint(center + new Vector3((i & 1) == 0 ? -e.x : e.x, (i & 2) == 0 ? -e.y : e.y, (i & 4) == 0 ? -e.z : e.z)));
			return b;
		}

		static IEnumerable<Collider> Live() => EngineHost.FindAll(typeof(Collider), false).Cast<Collider>().Where(c => c.enabled);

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
					bool trigger = all[i].isTrigger || all[j].isTrigger;
					if (trigger ? bodies[i] == null && bodies[j] == null : !Dynamic(bodies[i]) && !Dynamic(bodies[j])) continue;
					now.Add((all[i], all[j]));
				}
			(Collider, Collider)[] before = s_Touching.ToArray();
			s_Touching = now;
			foreach (var p in now) Contact(p, before.Contains(p) ? "Stay" : "Enter");
			foreach (var p in before) if (!now.Contains(p) && p.Item1 && p.Item2) Contact(p, "Exit");
		}

		static bool Dynamic(Rigidbody rb) => rb != null && !rb.isKinematic;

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
			Vector3 rel = (self.attachedRigidbody?.velocity ?? Vector3.zero) - (other.attachedRigidbody?.velocity ?? Vector3.zero);
			Vector3 normal = (a.center - b.center).normalized;
			return new Collision { collider = other, relativeVelocity = rel, contacts = new[] { new ContactPoint { point = point, normal = normal, thisCollider = self, otherCollider = other } } };
		}

		/// <summary>Messages go to the scripts on the collider's object and, if elsewhere, on its Rigidbody's object.</summary>
		static void Tell(Collider c, string message, object arg)
		{
			GameObject go = c.gameObject;
			go.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
			GameObject body = c.attachedRigidbody?.gameObject;
			if (body != null && body != go) body.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
			=> Raycast(new Ray(origin, direction), out _, maxDistance, layerMask, queryTriggerInteraction);
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
			=> Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask, queryTriggerInteraction);
		public static bool Raycast(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
			=> Raycast(ray, out _, maxDistance, layerMask, queryTriggerInteraction);
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
		{
			RaycastHit[] hits = RaycastAll(ray, maxDistance, layerMask, queryTriggerInteraction);
			hitInfo = hits.FirstOrDefault();
			return hits.Length > 0;
		}
		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
			=> RaycastAll(new Ray(origin, direction), maxDistance, layerMask, queryTriggerInteraction);
		/// <summary>Hits against collider bounds and the ground plane y = 0, nearest first.</summary>
		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
		{
			bool triggers = queryTriggerInteraction == QueryTriggerInteraction.Collide || (queryTriggerInteraction == QueryTriggerInteraction.UseGlobal && queriesHitTriggers);
			List<RaycastHit> hits = new List<RaycastHit>();
			foreach (Collider c in Live())
				if ((layerMask & (1 << c.gameObject.layer)) != 0 && (triggers || !c.isTrigger) && c.Raycast(ray, out RaycastHit h, maxDistance)) hits.Add(h);
			if ((layerMask & 1) != 0 && ray.direction.y != 0f)
			{
				float d = -ray.origin.y / ray.direction.y;
				if (d >= 0f && d <= maxDistance) hits.Add(new RaycastHit { point = ray.GetPoint(d), distance = d, normal = Vector3.up });
			}
			return hits.OrderBy(h => h.distance).ToArray();
		}
		public static bool Linecast(Vector3 start, Vector3 end, int layerMask = DefaultRaycastLayers) => Raycast(start, end - start, (end - start).magnitude, layerMask);
		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask = DefaultRaycastLayers) => Raycast(start, end - start, out hitInfo, (end - start).magnitude, layerMask);
		public static void IgnoreCollision(Collider collider1, Collider collider2, bool ignore = true) { }
		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true) { }
		internal static void Reset() { s_Touching.Clear(); gravity = new Vector3(0, -9.81f, 0); }
	}
}
