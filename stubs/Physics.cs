// Stand-in for the Unity engine's physics and navigation (not Unity's code), kept plain: colliders
// are spheres, rigidbodies move by their velocity with no gravity and nothing bounces, and each
// frame the path a rigidbody took is swept against the other colliders to find first contacts.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public float radius = 0.5f;
		public bool isTrigger;
	}

	/// <summary>A collider of a model's mesh; here a sphere like the others.</summary>
	public class MeshCollider : Collider { }

	public enum RigidbodyConstraints { None, FreezeAll }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		public bool useGravity;
		public RigidbodyConstraints constraints;

		public Vector3 position { get => transform.position; set => transform.position = value; }
		public void AddForce(Vector3 force) => velocity += force / mass * Time.deltaTime;
		public void MovePosition(Vector3 position) => transform.position = position;
	}

	public class Collision
	{
		public readonly Collider collider;
		public Collision(Collider collider) { this.collider = collider; }
		public GameObject gameObject => collider.gameObject;
	}

	public static class Physics
	{
		static readonly Dictionary<Rigidbody, Vector3> lastPositions = new Dictionary<Rigidbody, Vector3>();
		static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
		static readonly HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();

		public static void IgnoreCollision(Collider a, Collider b)
		{
			ignored.Add((a, b));
			ignored.Add((b, a));
		}

		/// <summary>The nearest collider along the ray; one the ray starts inside is passed over.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit) => Raycast(ray.origin, ray.direction, out hit);

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit)
		{
			hit = default;
			Vector3 d = direction.normalized;
			double best = double.MaxValue;
			foreach (var c in Engine.Active<Collider>())
			{
				Vector3 oc = origin - c.transform.position;
				double b = Vector3.Dot(oc, d), inside = (double)Vector3.Dot(oc, oc) - (double)c.radius * c.radius;
				double disc = b * b - inside;
				if (inside <= 0 || disc < 0) continue;
				double t = -b - Math.Sqrt(disc);
				if (t < 0 || t >= best) continue;
				best = t;
				Vector3 point = origin + d * (float)t;
				hit = new RaycastHit { point = point, normal = (point - c.transform.position).normalized, collider = c };
			}
			return hit.collider != null;
		}

		internal static void Clear()
		{
			lastPositions.Clear();
			contacts.Clear();
			ignored.Clear();
		}

		/// <summary>
		/// Moves agents and rigidbodies, then sends OnCollisionEnter, or OnTriggerEnter where
		/// either collider is a trigger, to both objects of each pair that newly touch.
		/// </summary>
		internal static void Step()
		{
			float dt = Time.deltaTime;
			foreach (var agent in Engine.Active<NavMeshAgent>())
				agent.Move(dt);
			var colliders = Engine.Active<Collider>();
			var now = new HashSet<(Collider, Collider)>();
			var entered = new List<(double t, Collider a, Collider b)>();
			foreach (var body in Engine.Active<Rigidbody>())
			{
				Vector3 from = lastPositions.TryGetValue(body, out var last) ? last : body.position;
				body.position += body.velocity * dt;
				Vector3 to = body.position;
				lastPositions[body] = to;
				var mine = body.collider;
				if (mine == null) continue;
				foreach (var other in colliders)
				{
					if (other.gameObject == body.gameObject || ignored.Contains((mine, other)) || now.Contains((mine, other))) continue;
					double t = Sweep(from, to, other.transform.position, out double distance);
					if (distance >= mine.radius + other.radius) continue;
					now.Add((mine, other));
					now.Add((other, mine));
					if (!contacts.Contains((mine, other))) entered.Add((t, mine, other));
				}
			}
			contacts = now;
			foreach (var (_, a, b) in entered.OrderBy(e => e.t))
			{
				if (!a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy) continue;
				if (a.isTrigger || b.isTrigger)
				{
					Engine.SendTo(a.gameObject, "OnTriggerEnter", b);
					Engine.SendTo(b.gameObject, "OnTriggerEnter", a);
				}
				else
				{
					Engine.SendTo(a.gameObject, "OnCollisionEnter", new Collision(b));
					Engine.SendTo(b.gameObject, "OnCollisionEnter", new Collision(a));
				}
			}
		}

		/// <summary>Where along the path from..to (0 to 1) it comes nearest a point, and how near.</summary>
		static double Sweep(Vector3 from, Vector3 to, Vector3 point, out double distance)
		{
			Vector3 d = to - from;
			double length = Vector3.Dot(d, d);
			double t = length > 0 ? Math.Clamp(Vector3.Dot(point - from, d) / length, 0, 1) : 0;
			distance = (point - (from + d * (float)t)).magnitude;
			return t;
		}
	}

	/// <summary>Moves its object straight toward the destination, at its speed, until Stop.</summary>
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		bool stopped, hasDestination;
		Vector3 target;

		public Vector3 destination
		{
			get => target;
			set { target = value; hasDestination = true; }
		}

		public void Stop() => stopped = true;
		public void Resume() => stopped = false;

		internal void Move(float dt)
		{
			if (!enabled || stopped || !hasDestination) return;
			Vector3 way = target - transform.position;
			float step = speed * dt;
			transform.position = way.magnitude <= step ? target : transform.position + way.normalized * step;
		}
	}
}
