// Stand-in for Unity's 2D physics, the plainest that lets the scripts run: bodies fall and slide, are kept
// out of solid colliders that have no body, and collision and trigger messages reach the scripts on both
// objects. Boxes only, no rotation, friction or joints.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Moves bodies by gravity and drag, pushes them out of solid boxes that have no body, and
	/// sends messages to pairs that come within 0.02. Unlike Unity, triggers get only
	/// OnTriggerEnter2D, never Stay or Exit, and a collider counts only a body on its own object,
	/// not one on a parent.
	/// </summary>
	public class Rigidbody2D : Component
	{
		public Vector2 velocity { get; set; }
		public float mass { get; set; } = 1;
		public float gravityScale { get; set; } = 1;
		public float drag { get; set; }
		public bool simulated { get; set; } = true;
		public void AddForce(Vector2 force) { velocity += force * Time.deltaTime / mass; }
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger { get; set; }
		public Vector2 offset { get; set; }
		public Rigidbody2D attachedRigidbody => GetComponent<Rigidbody2D>();
		internal virtual Vector2 Half => Vector2.zero;
		internal Vector2 Center
		{
			get { var s = transform.lossyScale; return (Vector2)transform.position + new Vector2(offset.x * s.x, offset.y * s.y); }
		}
		internal bool Inside(Vector2 p) => Math.Abs(p.x - Center.x) < Half.x && Math.Abs(p.y - Center.y) < Half.y;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size { get; set; } = new Vector2(1, 1);
		internal override Vector2 Half
		{
			get { var s = transform.lossyScale; return new Vector2(Math.Abs(size.x * s.x) / 2, Math.Abs(size.y * s.y) / 2); }
		}
	}

	public class Collision2D
	{
		public Collider2D collider { get; internal set; }
		public GameObject gameObject => collider.gameObject;
	}

	public struct RaycastHit2D
	{
		public Collider2D collider { get; internal set; }
		public float distance { get; internal set; }
		public static implicit operator bool(RaycastHit2D hit) => hit.collider;
	}

	public static class Physics2D
	{
		public static Vector2 gravity = new Vector2(0, -9.81f);
		const float Touch = 0.02f;
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		static List<Collider2D> Colliders()
		{
			var list = new List<Collider2D>();
			foreach (var g in Host.objects)
				if (g.activeInHierarchy)
					foreach (var c in g.components)
						if (c is Collider2D k && k.enabled && (!k.attachedRigidbody || k.attachedRigidbody.simulated)) list.Add(k);
			return list;
		}

		internal static void Reset() => touching.Clear();

		internal static void Step(float dt)
		{
			foreach (var g in Host.objects.ToArray())
			{
				var body = g.GetComponent<Rigidbody2D>();
				if (!g.activeInHierarchy || !body || !body.simulated) continue;
				body.velocity = (body.velocity + gravity * body.gravityScale * dt) * (1 / (1 + dt * body.drag));
				body.transform.position += (Vector3)(body.velocity * dt);
			}
			var all = Colliders();
			foreach (var a in all)
				foreach (var s in all)
					if (a.attachedRigidbody && !s.attachedRigidbody && !a.isTrigger && !s.isTrigger) PushOut(a, s);

			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider2D a = all[i], b = all[j];
					if (a.gameObject == b.gameObject || (!a.attachedRigidbody && !b.attachedRigidbody) || !Near(a, b)) continue;
					var pair = a.id < b.id ? (a, b) : (b, a);
					now.Add(pair);
				}
			foreach (var (a, b) in now)
			{
				bool trigger = a.isTrigger || b.isTrigger, before = touching.Contains((a, b));
				if (trigger) { if (!before) { Host.Send(a.gameObject, "OnTriggerEnter2D", b); Host.Send(b.gameObject, "OnTriggerEnter2D", a); } }
				else Message(a, b, before ? "OnCollisionStay2D" : "OnCollisionEnter2D");
			}
			foreach (var (a, b) in touching)
				if (!now.Contains((a, b)) && !a.isTrigger && !b.isTrigger) Message(a, b, "OnCollisionExit2D");
			touching = now;
		}

		static void Message(Collider2D a, Collider2D b, string message)
		{
			Host.Send(a.gameObject, message, new Collision2D { collider = b });
			Host.Send(b.gameObject, message, new Collision2D { collider = a });
		}

		static bool Near(Collider2D a, Collider2D b)
		{
			Vector2 d = a.Center - b.Center, h = a.Half + b.Half;
			return Math.Abs(d.x) <= h.x + Touch && Math.Abs(d.y) <= h.y + Touch;
		}

		// The moving body leaves the solid collider by the shorter way, and stops going into it.
		static void PushOut(Collider2D a, Collider2D s)
		{
			Vector2 d = a.Center - s.Center, h = a.Half + s.Half;
			float px = h.x - Math.Abs(d.x), py = h.y - Math.Abs(d.y);
			if (px <= 0 || py <= 0) return;
			var body = a.attachedRigidbody;
			var v = body.velocity;
			if (py <= px)
			{
				var sign = d.y >= 0 ? 1 : -1;
				a.transform.position += new Vector3(0, sign * py);
				if (v.y * sign < 0) v.y = 0;
			}
			else
			{
				var sign = d.x >= 0 ? 1 : -1;
				a.transform.position += new Vector3(sign * px, 0);
				if (v.x * sign < 0) v.x = 0;
			}
			body.velocity = v;
		}

		// The nearest solid collider along the ray, leaving out one the ray starts inside.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance = float.PositiveInfinity)
		{
			var hit = new RaycastHit2D();
			var dir = ((Vector3)direction).normalized;
			foreach (var c in Colliders())
			{
				// Triggers and colliders that contain the origin are skipped, whereas Unity's
				// default settings let a ray hit both.
				if (c.isTrigger || c.Inside(origin)) continue;
				Vector2 lo = c.Center - c.Half, hi = c.Center + c.Half;
				float enter = 0, leave = distance;
				if (!Slab(origin.x, dir.x, lo.x, hi.x, ref enter, ref leave) || !Slab(origin.y, dir.y, lo.y, hi.y, ref enter, ref leave)) continue;
				if (!hit.collider || enter < hit.distance)
					hit = new RaycastHit2D { collider = c, distance = enter };
			}
			return hit;
		}

		static bool Slab(float o, float d, float lo, float hi, ref float enter, ref float leave)
		{
			if (Math.Abs(d) < 1e-6f) return o >= lo && o <= hi;
			float t1 = (lo - o) / d, t2 = (hi - o) / d;
			enter = Math.Max(enter, Math.Min(t1, t2));
			leave = Math.Min(leave, Math.Max(t1, t2));
			return enter <= leave;
		}
	}
}
