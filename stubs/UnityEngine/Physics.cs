// Stand-in for the Unity engine: colliders, Rigidbody, Ray and Physics (shapes held; no simulation;
// rays hit the active box colliders of the layers asked for).
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }

		public Vector3 size { get; set; } = Vector3.one;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }

		public Vector3 angularVelocity { get; set; }

		public bool useGravity { get; set; } = true;

		public float mass { get; set; } = 1f;

		// Impulse and velocity change alter the velocity at once; forces act over a physics step.
		public void AddForce(Vector3 force, ForceMode mode)
		{
			switch (mode)
			{
				case ForceMode.Impulse: velocity += force / mass; break;
				case ForceMode.VelocityChange: velocity += force; break;
				case ForceMode.Acceleration: velocity += force * Time.fixedDeltaTime; break;
				default: velocity += force / mass * Time.fixedDeltaTime; break;
			}
		}
	}

	public enum ForceMode
	{
		Force = 0,
		Impulse = 1,
		VelocityChange = 2,
		Acceleration = 5
	}

	public struct Ray
	{
		Vector3 dir;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			dir = direction.normalized;
		}

		public Vector3 origin { get; set; }

		public Vector3 direction
		{
			get { return dir; }
			set { dir = value.normalized; }
		}

		public override string ToString() { return "Origin: " + origin + ", Dir: " + dir; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; set; }
	}

	public static class Physics
	{
		// The nearest box collider, within maxDistance, that the ray meets on a layer of the mask.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			float nearest = maxDistance;
			foreach (GameObject root in Engine.AllObjects)
			{
				Nearest(root.transform, ray, layerMask, ref nearest, ref hitInfo);
			}
			return hitInfo.collider != null;
		}

		static void Nearest(Transform t, Ray ray, int layerMask, ref float nearest, ref RaycastHit hitInfo)
		{
			if (!t.gameObject.activeInHierarchy) return;
			if ((layerMask & (1 << t.gameObject.layer)) != 0)
			{
				foreach (BoxCollider box in t.GetComponents<BoxCollider>())
				{
					float distance;
					if (box.enabled && Meets(box, ray, out distance) && distance <= nearest)
					{
						nearest = distance;
						hitInfo.collider = box;
					}
				}
			}
			foreach (Transform child in t) Nearest(child, ray, layerMask, ref nearest, ref hitInfo);
		}

		// The ray taken into the box's own space (its position, rotation and scale), where the box
		// is center +- size / 2 on each axis; the distance along the ray stays the world one.
		static bool Meets(BoxCollider box, Ray ray, out float distance)
		{
			Transform t = box.transform;
			Vector3 o = t.InverseTransformPoint(ray.origin) - box.center;
			Vector3 d = t.InverseTransformPoint(ray.origin + ray.direction) - t.InverseTransformPoint(ray.origin);
			float near = 0f;
			float far = float.MaxValue;
			distance = 0f;
			for (int axis = 0; axis < 3; axis++)
			{
				float half = Mathf.Abs(box.size[axis]) / 2f;
				if (Mathf.Abs(d[axis]) < 1e-6f)
				{
					if (Mathf.Abs(o[axis]) > half) return false;
					continue;
				}
				float t1 = (-half - o[axis]) / d[axis];
				float t2 = (half - o[axis]) / d[axis];
				near = Mathf.Max(near, Mathf.Min(t1, t2));
				far = Mathf.Min(far, Mathf.Max(t1, t2));
				if (near > far) return false;
			}
			distance = near;
			return true;
		}
	}
}
