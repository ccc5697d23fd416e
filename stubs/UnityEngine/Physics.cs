// Stand-in for the Unity engine: the camera's rays and box colliders.
using System.Collections.Generic;

namespace UnityEngine
{
	// Orthographic along +z, the screen's height 10 world units (Unity's default size 5); the first camera made is the main one.
	public class Camera : Component
	{
		public static Camera main { get; private set; }

		public Camera()
		{
			if(main == null)
			{
				main = this;
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			float unitsPerPixel = 10.0f / Screen.height;
			Vector3 origin = transform.position;
			origin.x += (position.x - Screen.width / 2.0f) * unitsPerPixel;
			origin.y += (position.y - Screen.height / 2.0f) * unitsPerPixel;
			return new Ray(origin, new Vector3(0.0f, 0.0f, 1.0f));
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}

		public Vector3 GetPoint(float distance)
		{
			return new Vector3(origin.x + direction.x * distance, origin.y + direction.y * distance, origin.z + direction.z * distance);
		}
	}

	// A box of the given size around its object's position.
	public class Collider : Component
	{
		internal static List<Collider> _all = new List<Collider>();

		public Vector3 size = new Vector3(1.0f, 1.0f, 1.0f);

		public Collider()
		{
			_all.Add(this);
		}

		// The distance along the ray to the box, or a negative number where the ray misses it.
		internal float Intersect(Ray ray)
		{
			Vector3 p = transform.position;
			float near = 0.0f;
			float far = float.MaxValue;
			bool hit = Slab(ray.origin.x, ray.direction.x, p.x - size.x / 2.0f, p.x + size.x / 2.0f, ref near, ref far)
				&& Slab(ray.origin.y, ray.direction.y, p.y - size.y / 2.0f, p.y + size.y / 2.0f, ref near, ref far)
				&& Slab(ray.origin.z, ray.direction.z, p.z - size.z / 2.0f, p.z + size.z / 2.0f, ref near, ref far);
			return hit ? near : -1.0f;
		}

		private static bool Slab(float origin, float direction, float min, float max, ref float near, ref float far)
		{
			if(direction == 0.0f)
			{
				return origin >= min && origin <= max;
			}
			float t1 = (min - origin) / direction;
			float t2 = (max - origin) / direction;
			near = System.Math.Max(near, System.Math.Min(t1, t2));
			far = System.Math.Min(far, System.Math.Max(t1, t2));
			return near <= far;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		// The nearest collider of an active object on the ray.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach(Collider c in Collider._all)
			{
				float distance = c.gameObject.active ? c.Intersect(ray) : -1.0f;
				if(distance >= 0.0f && distance < nearest)
				{
					nearest = distance;
					hitInfo.collider = c;
				}
			}
			return hitInfo.collider != null;
		}
	}
}
