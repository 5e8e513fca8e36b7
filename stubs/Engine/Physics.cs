// Stand-in for Unity's 2D physics: BoxCollider2D bounds, Physics2D.RaycastAll (nearest first, a
// collider that contains the origin hit at distance 0), trigger/collision enter messages when two
// colliders start to overlap and one has a Rigidbody2D. Rigidbodies keep their values; nothing moves them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
		public Rigidbody2D attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					var rb = t.gameObject.GetComponent<Rigidbody2D>();
					if (rb != null) return rb;
				}
				return null;
			}
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		public Vector2 offset;

		/// <summary>
		/// Gives the axis-aligned box around the four transformed corners. Raycasts and overlaps
		/// use this box, so a rotated box covers more area than Unity's oriented BoxCollider2D,
		/// which follows the rotation.
		/// </summary>
		public override Bounds bounds
		{
			get
			{
				float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
				for (int i = 0; i < 4; i++)
				{
					var corner = new Vector3(offset.x + (i % 2 == 0 ? -0.5f : 0.5f) * size.x, offset.y + (i < 2 ? -0.5f : 0.5f) * size.y, 0);
					Vector3 p = transform.TransformPoint(corner);
					minX = Math.Min(minX, p.x); maxX = Math.Max(maxX, p.x);
					minY = Math.Min(minY, p.y); maxY = Math.Max(maxY, p.y);
				}
				var center = new Vector3((minX + maxX) / 2, (minY + maxY) / 2, transform.position.z);
				return new Bounds(center, new Vector3(maxX - minX, maxY - minY, 0));
			}
		}
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public bool isKinematic;
		public float drag;
		public float mass = 1f;

		/// <summary>Adds the force's change of velocity over one physics step; there are no dynamics to move the body.</summary>
		public void AddForce(Vector2 force) => velocity += force * (Time.fixedDeltaTime / mass);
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
		public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
	}

	public static class Physics2D
	{
		public const int IgnoreRaycastLayer = 1 << 2;
		public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;

		static List<Collider2D> Colliders() => Engine.FindAll<Collider2D>().Where(c => c.enabled).ToList();

		public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			Vector2 d = direction.normalized;
			var hits = new List<RaycastHit2D>();
			foreach (var c in Colliders())
			{
				if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
				Bounds b = c.bounds;
				if (Enter(origin, d, b, out float t) && t <= distance)
					hits.Add(new RaycastHit2D { collider = c, distance = t });
			}
			return hits.OrderBy(h => h.distance).ToArray();
		}

		// Slab test of a ray against an axis-aligned box; an origin inside the box enters at 0.
		static bool Enter(Vector2 o, Vector2 d, Bounds b, out float t)
		{
			float tMin = 0f, tMax = float.PositiveInfinity;
			t = 0f;
			float[] os = { o.x, o.y }, ds = { d.x, d.y }, mins = { b.min.x, b.min.y }, maxs = { b.max.x, b.max.y };
			for (int i = 0; i < 2; i++)
			{
				if (Math.Abs(ds[i]) < 1e-8f)
				{
					if (os[i] < mins[i] || os[i] > maxs[i]) return false;
					continue;
				}
				float t1 = (mins[i] - os[i]) / ds[i], t2 = (maxs[i] - os[i]) / ds[i];
				tMin = Math.Max(tMin, Math.Min(t1, t2));
				tMax = Math.Min(tMax, Math.Max(t1, t2));
				if (tMin > tMax) return false;
			}
			t = tMin;
			return true;
		}

		internal static void Step(HashSet<(Collider2D, Collider2D)> touching, Action<GameObject, string, object> send)
		{
			var cs = Colliders();
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < cs.Count; i++)
				for (int j = i + 1; j < cs.Count; j++)
				{
					Collider2D a = cs[i], b = cs[j];
					// Any Rigidbody2D makes the pair count, whether or not it is kinematic. Unity
					// sends no collision messages between two kinematic bodies or between a
					// kinematic body and a static collider. Only enter messages are sent, never
					// stay or exit.
					if (a.gameObject == b.gameObject || (a.attachedRigidbody == null && b.attachedRigidbody == null)) continue;
					if (!a.bounds.Intersects(b.bounds)) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					if (a.isTrigger || b.isTrigger)
					{
						send(a.gameObject, "OnTriggerEnter2D", b);
						if (b) send(b.gameObject, "OnTriggerEnter2D", a);
					}
					else
					{
						send(a.gameObject, "OnCollisionEnter2D", new Collision2D { collider = b });
						if (b) send(b.gameObject, "OnCollisionEnter2D", new Collision2D { collider = a });
					}
				}
			touching.Clear();
			touching.UnionWith(now);
		}
	}
}
