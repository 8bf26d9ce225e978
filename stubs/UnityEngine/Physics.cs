// Stand-in for the game engine's physics, plainly: axis-aligned boxes, velocities, trigger messages
// and ray casts; no gravity and no collision response.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode { Force, Impulse }

	public class Collider : Component
	{
		public bool isTrigger;
		internal Vector3 boxCenter, boxSize = new Vector3(1, 1, 1);
		internal Vector3 Min => transform.position + boxCenter - boxSize / 2;
		internal Vector3 Max => transform.position + boxCenter + boxSize / 2;
		internal bool Live => !destroyed && gameObject.active && !gameObject.destroyed;
		internal bool Moves => GetComponent<Rigidbody>() != null || GetComponent<CharacterController>() != null;

		internal bool Overlaps (Collider o) =>
			Min.x < o.Max.x && o.Min.x < Max.x && Min.y < o.Max.y && o.Min.y < Max.y && Min.z < o.Max.z && o.Min.z < Max.z;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get => boxCenter; set => boxCenter = value; }
		public Vector3 size { get => boxSize; set => boxSize = value; }
	}

	public class CharacterController : Collider
	{
		internal Vector3 last;
		/// <summary>The object's displacement over the last Step, per second.</summary>
		public Vector3 velocity { get; internal set; }
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		internal Vector3 velocity, angularVelocity;

		public Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }

		public void AddForce (Vector3 force, ForceMode mode = ForceMode.Force)
		{
			if (!isKinematic) velocity = velocity + (mode == ForceMode.Impulse ? force : force * Time.deltaTime);
		}

		public void AddForce (float x, float y, float z, ForceMode mode = ForceMode.Force) => AddForce(new Vector3(x, y, z), mode);

		public void AddTorque (Vector3 torque, ForceMode mode = ForceMode.Force)
		{
			if (!isKinematic) angularVelocity = angularVelocity + (mode == ForceMode.Impulse ? torque : torque * Time.deltaTime);
		}
	}

	public struct Ray
	{
		internal Vector3 origin;
		public Vector3 direction;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		internal float distance;
	}

	public static class Physics
	{
		static List<Collider> Colliders () => GameObject.Live.SelectMany(o => o.components.OfType<Collider>()).Where(c => c.Live).ToList();

		internal static void Simulate (float dt)
		{
			foreach (var b in GameObject.Live.SelectMany(o => o.components.OfType<Rigidbody>()).Where(b => !b.isKinematic).ToList())
			{
				b.transform.position = b.transform.position + b.velocity * dt;
				b.transform.rotation = Quaternion.FromAngularStep(b.angularVelocity * dt) * b.transform.rotation;
			}
			var all = Colliders();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					if (a.gameObject != b.gameObject && (a.isTrigger || b.isTrigger) && (a.Moves || b.Moves) && a.Overlaps(b)) now.Add((a, b));
				}
			foreach (var (a, b) in now)
			{
				string message = Engine.touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
				foreach (var s in a.gameObject.components.OfType<MonoBehaviour>().ToList()) s.Send(message, b);
				foreach (var s in b.gameObject.components.OfType<MonoBehaviour>().ToList()) s.Send(message, a);
			}
			// Pairs that stop overlapping simply drop out of the touching set. Unity sends
			// OnTriggerExit for them, but no exit message is sent here.
			Engine.touching = now;
		}

		static IEnumerable<RaycastHit> Cast (Vector3 origin, Vector3 direction, float maxDistance)
		{
			var d = direction.normalized;
			foreach (var c in Colliders())
			{
				Vector3 min = c.Min, max = c.Max;
				if (origin.x > min.x && origin.x < max.x && origin.y > min.y && origin.y < max.y && origin.z > min.z && origin.z < max.z) continue;
				float near = 0, far = maxDistance;
				bool miss = false;
				foreach (var (o, v, lo, hi) in new[] { (origin.x, d.x, min.x, max.x), (origin.y, d.y, min.y, max.y), (origin.z, d.z, min.z, max.z) })
				{
					if (System.MathF.Abs(v) < 1e-7f) { miss |= o < lo || o > hi; continue; }
					float t1 = (lo - o) / v, t2 = (hi - o) / v;
					near = System.MathF.Max(near, System.MathF.Min(t1, t2));
					far = System.MathF.Min(far, System.MathF.Max(t1, t2));
				}
				if (!miss && near <= far) yield return new RaycastHit { collider = c, point = origin + d * near, distance = near };
			}
		}

		public static RaycastHit[] RaycastAll (Vector3 origin, Vector3 direction, float maxDistance) => Cast(origin, direction, maxDistance).ToArray();

		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = Cast(origin, direction, float.PositiveInfinity).OrderBy(h => h.distance).FirstOrDefault();
			return hitInfo.collider != null;
		}
	}
}
