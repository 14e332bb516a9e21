// Stand-in for UnityEngine (Unity's engine API): colliders and the character controller; nothing is simulated. Written from the callers.
namespace UnityEngine
{
	public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }

		// the world box: a box collider's box, else a point at the object
		public Bounds bounds
		{
			get
			{
				BoxCollider box = this as BoxCollider;
				if (box == null) return new Bounds(transform.position, Vector3.zero);
				Vector3 s = Vector3.Scale(box.size, transform.lossyScale);
				return new Bounds(transform.TransformPoint(box.center), new Vector3(System.Math.Abs(s.x), System.Math.Abs(s.y), System.Math.Abs(s.z)));
			}
		}
	}

	public sealed class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
	}

	public sealed class SphereCollider : Collider
	{
		public float radius { get; set; } = 0.5f;
	}

	public sealed class CapsuleCollider : Collider { }

	public sealed class CharacterController : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
		public float height { get; set; } = 2f;

		// no colliders to stop it: the object moves by the whole motion
		public CollisionFlags Move(Vector3 motion)
		{
			transform.position = transform.position + motion;
			return CollisionFlags.None;
		}
	}
}
