// Stand-in for the Unity engine's physics (UnityEngine), plain: a rigidbody moves by its velocity
// along x and z (no gravity, no ground), colliders are boxes around their object, and contacts
// send OnTriggerEnter / OnTriggerStay / OnCollisionEnter to both objects. Not Unity's physics.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionX = 2, FreezePositionZ = 8, FreezeRotation = 112, FreezeAll = 126
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 centerOfMass;
		public RigidbodyConstraints constraints;
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 size = new Vector3(1, 1, 1);

		internal bool Live() { return enabled && !destroyed && gameObject.activeInHierarchy; }
		internal Vector3 Min() { return transform.position - size * 0.5f; }
		internal Vector3 Max() { return transform.position + size * 0.5f; }
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();

		/// <summary>
		/// Unity's IgnoreCollision takes an optional third argument that can undo the ignore; here
		/// a pair can only be added and stays ignored.
		/// </summary>
		public static void IgnoreCollision(Collider a, Collider b)
		{
			ignored.Add((a, b));
			ignored.Add((b, a));
		}

		static List<Collider> Colliders()
		{
			List<Collider> list = new List<Collider>();
			foreach (GameObject go in Engine.objects)
				foreach (Component c in go.components)
					if (c is Collider && ((Collider)c).Live()) list.Add((Collider)c);
			return list;
		}

		// The nearest collider box that the ray enters within the distance; not one that holds the origin.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			float nearest = distance;
			float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
			foreach (Collider c in Colliders())
			{
				Vector3 mn = c.Min(), mx = c.Max();
				float[] lo = { mn.x, mn.y, mn.z }, hi = { mx.x, mx.y, mx.z };
				float enter = float.MinValue, exit = float.MaxValue;
				bool inside = true;
				for (int i = 0; i < 3; i++)
				{
					if (o[i] < lo[i] || o[i] > hi[i]) inside = false;
					if (d[i] == 0)
					{
						if (o[i] < lo[i] || o[i] > hi[i]) exit = float.MinValue;
						continue;
					}
					float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
					enter = Math.Max(enter, Math.Min(t1, t2));
					exit = Math.Min(exit, Math.Max(t1, t2));
				}
				if (inside || enter > exit || enter < 0 || enter > nearest) continue;
				nearest = enter;
				hit.collider = c;
			}
			return hit.collider != null;
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 amn = a.Min(), amx = a.Max(), bmn = b.Min(), bmx = b.Max();
			return amn.x < bmx.x && bmn.x < amx.x && amn.y < bmx.y && bmn.y < amx.y && amn.z < bmx.z && bmn.z < amx.z;
		}

		internal static void Step(float dt)
		{
			foreach (GameObject go in Engine.objects.ToArray())
			{
				Rigidbody rb = go.activeInHierarchy ? go.GetComponent<Rigidbody>() : null;
				if (rb == null) continue;
				Vector3 p = go.transform.position;
				if ((rb.constraints & RigidbodyConstraints.FreezePositionX) == 0) p.x += rb.velocity.x * dt;
				if ((rb.constraints & RigidbodyConstraints.FreezePositionZ) == 0) p.z += rb.velocity.z * dt;
				go.transform.position = p;
			}
			List<Collider> all = Colliders();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					if (a.gameObject == b.gameObject) continue;
					if (!Overlap(a, b))
					{
						touching.Remove((a, b));
						continue;
					}
					bool first = touching.Add((a, b));
					if (ignored.Contains((a, b)) || !a.Live() || !b.Live()) continue;
					// Contacts fire here whether or not either object has a Rigidbody, unlike
					// Unity, which needs one on at least one of the pair; OnTriggerExit and the
					// collision Stay and Exit messages are never sent.
					if (a.isTrigger || b.isTrigger)
					{
						string message = first ? "OnTriggerEnter" : "OnTriggerStay";
						Engine.SendTo(a.gameObject, message, b);
						Engine.SendTo(b.gameObject, message, a);
					}
					else if (first)
					{
						Engine.SendTo(a.gameObject, "OnCollisionEnter", new Collision { gameObject = b.gameObject });
						Engine.SendTo(b.gameObject, "OnCollisionEnter", new Collision { gameObject = a.gameObject });
					}
				}
		}
	}
}
