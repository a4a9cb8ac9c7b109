// Stand-in for the Unity engine: 2D box colliders and the two raycasts the scripts use.
using System;

namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);

		/// <summary>
		/// Bounds stay axis-aligned and centred on the transform, because this stub has no offset
		/// and ignores rotation, while a Unity BoxCollider2D has both.
		/// </summary>
		internal void Bounds(out Vector3 min, out Vector3 max)
		{
			Vector3 scale = transform.lossyScale;
			Vector3 half = new Vector3(Math.Abs(size.x * scale.x) / 2, Math.Abs(size.y * scale.y) / 2, 0);
			min = transform.position - half;
			max = transform.position + half;
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit2D
	{
		public Collider2D collider { get; internal set; }
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics2D
	{
		delegate float Distance(BoxCollider2D box);

		// The nearest enabled box on an active scene object; on a tie the collider created last.
		static RaycastHit2D Nearest(Distance distance)
		{
			RaycastHit2D hit = new RaycastHit2D();
			float best = float.PositiveInfinity;
			foreach (GameObject go in Engine.objects)
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components)
				{
					BoxCollider2D box = c as BoxCollider2D;
					if (box == null || !box.enabled) continue;
					float d = distance(box);
					if (d < best || (d == best && d != float.PositiveInfinity && box.order > hit.collider.order))
					{
						best = d;
						hit.collider = box;
					}
				}
			}
			return hit;
		}

		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			float length = (float)Math.Sqrt(direction.sqrMagnitude);
			float dx = direction.x / length, dy = direction.y / length;
			return Nearest(box =>
			{
				Vector3 min, max;
				box.Bounds(out min, out max);
				float near = float.NegativeInfinity, far = float.PositiveInfinity;
				if (!Slab(origin.x, dx, min.x, max.x, ref near, ref far) || !Slab(origin.y, dy, min.y, max.y, ref near, ref far) || far < 0)
					return float.PositiveInfinity;
				return Math.Max(near, 0f);
			});
		}

		static bool Slab(float o, float d, float min, float max, ref float near, ref float far)
		{
			if (Math.Abs(d) < 1e-9f) return o >= min && o <= max;
			float t1 = (min - o) / d, t2 = (max - o) / d;
			near = Math.Max(near, Math.Min(t1, t2));
			far = Math.Min(far, Math.Max(t1, t2));
			return near <= far;
		}

		public static RaycastHit2D GetRayIntersection(Ray ray) { return GetRayIntersection(ray, Mathf.Infinity); }

		public static RaycastHit2D GetRayIntersection(Ray ray, float distance)
		{
			return Nearest(box =>
			{
				if (Math.Abs(ray.direction.z) < 1e-9f) return float.PositiveInfinity;
				float t = (box.transform.position.z - ray.origin.z) / ray.direction.z;
				Vector3 p = ray.origin + ray.direction * t;
				Vector3 min, max;
				box.Bounds(out min, out max);
				if (t < 0 || t > distance || p.x < min.x || p.x > max.x || p.y < min.y || p.y > max.y) return float.PositiveInfinity;
				return t;
			});
		}
	}
}
