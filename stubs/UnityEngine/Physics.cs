// Stand-in for the Unity engine: colliders, wheel colliders, rigidbodies, contacts, raycasts and
// cameras, with no simulation. Contacts come from the host (Engine.Contact); a camera maps world to
// screen with one fixed projection, so that a pointer put on an object's screen point hits it.
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;

		/// <summary>How near a ray must pass to hit it.</summary>
		public float size = 1f;
	}

	public class WheelCollider : Component
	{
		public float motorTorque, brakeTorque, steerAngle, rpm;
	}

	public struct WheelHit
	{
	}

	public class Rigidbody : Component
	{
		public float mass = 1f, drag;
		public bool useGravity = true, isKinematic;
		public Vector3 centerOfMass;
	}

	public struct ContactPoint
	{
		public Collider thisCollider, otherCollider;
	}

	public class Collision
	{
		public GameObject gameObject;
		public Collider collider;
		public ContactPoint[] contacts;

		internal Collision(GameObject other, Collider otherCollider, Collider own)
		{
			gameObject = other;
			collider = otherCollider;
			contacts = new[] { new ContactPoint { thisCollider = own, otherCollider = otherCollider } };
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>The nearest active collider that the ray passes within its size of.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = default;
			float best = float.MaxValue;
			foreach (var o in Engine.objects)
			{
				var c = o.GetComponent<Collider>();
				if (!c || !o.activeInHierarchy) continue;
				Vector3 d = o.transform.position - ray.origin;
				float t = Vector3.Dot(d, ray.direction);
				if (t < 0 || t >= best || (d - ray.direction * t).magnitude > c.size) continue;
				best = t;
				hit.collider = c;
			}
			return hit.collider;
		}
	}

	public class Camera : Behaviour
	{
		const float PixelsPerUnit = 10f;

		public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

		/// <summary>x and y scaled about the screen's centre; z is the depth.</summary>
		public static Vector3 Project(Vector3 p) => new Vector3(p.x * PixelsPerUnit + Screen.width / 2f, p.y * PixelsPerUnit + Screen.height / 2f, p.z);

		public Vector3 WorldToScreenPoint(Vector3 position) => Project(position);

		public Vector3 ScreenToWorldPoint(Vector3 position) =>
			new Vector3((position.x - Screen.width / 2f) / PixelsPerUnit, (position.y - Screen.height / 2f) / PixelsPerUnit, position.z);

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 p = ScreenToWorldPoint(position);
			p.z = -1000f;
			return new Ray(p, Vector3.forward);
		}
	}
}
