// Stand-in for the engine's physics: no simulation. Rigidbody keeps velocity and isKinematic, a
// collider is a box (position and scale) or a sphere for raycasts; the host sends the trigger
// and collision messages where bodies meet.
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		/// <summary>Distance along the ray to this collider's box, or -1 when missed.</summary>
		internal virtual float Hit(Ray ray)
		{
			Vector3 c = transform.position, s = transform.localScale;
			float near = float.MinValue, far = float.MaxValue;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { c.x - Mathf.Abs(s.x) / 2, c.y - Mathf.Abs(s.y) / 2, c.z - Mathf.Abs(s.z) / 2 };
			float[] hi = { c.x + Mathf.Abs(s.x) / 2, c.y + Mathf.Abs(s.y) / 2, c.z + Mathf.Abs(s.z) / 2 };
			for (int i = 0; i < 3; i++)
			{
				if (Mathf.Abs(d[i]) < 1e-9f) { if (o[i] < lo[i] || o[i] > hi[i]) return -1; continue; }
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				near = System.Math.Max(near, System.Math.Min(t1, t2));
				far = System.Math.Min(far, System.Math.Max(t1, t2));
			}
			return near <= far && far >= 0 ? System.Math.Max(near, 0) : -1;
		}
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;

		internal override float Hit(Ray ray)
		{
			Vector3 s = transform.localScale;
			float r = radius * System.Math.Max(Mathf.Abs(s.x), System.Math.Max(Mathf.Abs(s.y), Mathf.Abs(s.z)));
			Vector3 toCentre = transform.position - ray.origin;
			float along = Vector3.Dot(toCentre, ray.direction);
			float miss = toCentre.magnitude * toCentre.magnitude - along * along;
			if (miss > r * r) return -1;
			float t = along - (float)System.Math.Sqrt(r * r - miss);
			return t >= 0 ? t : along + (float)System.Math.Sqrt(r * r - miss) >= 0 ? 0 : -1;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		internal float distance;
	}

	public static class Physics
	{
		/// <summary>The nearest enabled collider of an active object along the ray.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			foreach (Collider c in Host.Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()))
			{
				if (!c.enabled || !c.Alive) continue;
				float t = c.Hit(ray);
				if (t >= 0 && t <= maxDistance && t < hitInfo.distance) hitInfo = new RaycastHit { collider = c, distance = t };
			}
			return hitInfo.collider != null;
		}
	}
}
