// Stand-in for the game engine's physics (UnityEngine): box colliders, bodies, contacts, the
// camera's ray and Physics.Raycast. Boxes are axis-aligned; Engine.cs moves the bodies.
using System;

namespace UnityEngine
{
	public struct Bounds
	{
		public Vector3 min, max;
	}

	/// <summary>How a solid collider sends back what hits it; 0 stops it dead.</summary>
	public class PhysicMaterial : Object
	{
		public float bounciness;
	}

	public class Collider : Behaviour
	{
		public bool isTrigger;
		public PhysicMaterial material;

		internal virtual Bounds Bounds ()
		{
			Vector3 p = transform.position, s = transform.lossyScale;
			Vector3 half = new Vector3 (Math.Abs (s.x), Math.Abs (s.y), Math.Abs (s.z)) / 2;
			return new Bounds { min = p - half, max = p + half };
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;

		/// <summary>
		/// The box stays axis-aligned whatever the transform's rotation, unlike Unity, whose box
		/// colliders turn with their object. There is no center offset: the box is centred on the
		/// transform's position.
		/// </summary>
		internal override Bounds Bounds ()
		{
			Vector3 p = transform.position, s = Vector3.Scale (transform.lossyScale, size);
			Vector3 half = new Vector3 (Math.Abs (s.x), Math.Abs (s.y), Math.Abs (s.z)) / 2;
			return new Bounds { min = p - half, max = p + half };
		}
	}

	[Flags]
	public enum RigidbodyConstraints
	{
		FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
		FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
		FreezePosition = 14
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public bool isKinematic;
		public bool useGravity = true;
		public float drag;
		public RigidbodyConstraints constraints;
		internal Vector3 force, torque;

		public void AddForce (float x, float y, float z) { force = force + new Vector3 (x, y, z); }
		public void AddForce (Vector3 f) { force = force + f; }
		public void AddTorque (float x, float y, float z) { torque = torque + new Vector3 (x, y, z); }
	}

	public struct ContactPoint
	{
		public Vector3 point;

		/// <summary>The middle of where two boxes touch.</summary>
		internal static Vector3 Between (Bounds a, Bounds b)
		{
			return new Vector3 (
				(Math.Max (a.min.x, b.min.x) + Math.Min (a.max.x, b.max.x)) / 2,
				(Math.Max (a.min.y, b.min.y) + Math.Min (a.max.y, b.max.y)) / 2,
				(Math.Max (a.min.z, b.min.z) + Math.Min (a.max.z, b.max.z)) / 2);
		}
	}

	public class Collision
	{
		public Collider collider;
		public ContactPoint[] contacts;

		internal Collision (Collider other, Vector3 point)
		{
			collider = other;
			contacts = new[] { new ContactPoint { point = point } };
		}

		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3 (0, -9.81f, 0);

		/// <summary>The nearest enabled collider the ray crosses (rays run along +z).</summary>
		public static bool Raycast (Ray ray, out RaycastHit hit) { return Engine.Raycast (ray, out hit); }
	}

	/// <summary>Orthographic camera looking along +z.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public bool orthographic = true;

		public static Camera main {
			get {
				foreach (GameObject o in Engine.Objects) {
					Camera c = o.GetComponent<Camera> ();
					if (o.tag == "MainCamera" && c != null && c.enabled) return c;
				}
				return null;
			}
		}

		float HalfWidth { get { return orthographicSize * Screen.width / Screen.height; } }

		/// <summary>
		/// Unlike Unity, which builds the ray from the camera's real orientation and projection,
		/// this stub ignores the camera's rotation and the orthographic flag. The ray always starts
		/// on the camera's z plane and runs along +z.
		/// </summary>
		public Ray ScreenPointToRay (Vector3 pixel)
		{
			Vector3 p = transform.position;
			float x = p.x + (pixel.x / Screen.width - 0.5f) * 2 * HalfWidth;
			float y = p.y + (pixel.y / Screen.height - 0.5f) * 2 * orthographicSize;
			return new Ray (new Vector3 (x, y, p.z), Vector3.forward);
		}

		public Vector3 WorldToScreenPoint (Vector3 world)
		{
			Vector3 p = transform.position;
			return new Vector3 (((world.x - p.x) / (2 * HalfWidth) + 0.5f) * Screen.width,
				((world.y - p.y) / (2 * orthographicSize) + 0.5f) * Screen.height, world.z - p.z);
		}

		internal bool Sees (Vector3 world)
		{
			Vector3 p = transform.position;
			return Math.Abs (world.x - p.x) <= HalfWidth && Math.Abs (world.y - p.y) <= orthographicSize;
		}
	}
}
