// Stand-in for the game engine's built-in components. No rendering, audio or physics is rebuilt:
// each holds what scripts set. Colliders are boxes around their object's position, used for
// picking (Physics.Raycast) and for 2D contacts and overlap checks (Physics2D).
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public bool orthographic;
		public float orthographicSize = 5;

		/// <summary>The active camera tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (var go in Engine.Live)
					if (go.activeInHierarchy && go.tag == "MainCamera" && go.GetComponent<Camera>() != null)
						return go.GetComponent<Camera>();
				return null;
			}
		}

		/// <summary>
		/// Takes the screen x and y as world coordinates and ignores fieldOfView and orthographic
		/// settings, unlike Unity, which projects the point through the camera.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position) => new Ray(new Vector3(position.x, position.y, transform.position.z), Vector3.forward);
		public Vector3 ScreenToWorldPoint(Vector3 position) => new Vector3(position.x, position.y, transform.position.z + position.z);
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public string sortingLayerName = "Default";
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = Color.white;
		public Sprite sprite;
	}

	public class MeshRenderer : Renderer { }

	public class TrailRenderer : Renderer
	{
		public float startWidth = 1, endWidth = 1;
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
	}

	public class TextMesh : Component
	{
		public string text = "";
		public int fontSize;
	}

	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	public class Animator : Behaviour
	{
		/// <summary>The name of the state last played.</summary>
		public string state;
		public void Play(string stateName) => state = stateName;
		/// <summary>
		/// Does nothing in this stub; Unity stores the parameter in the controller.
		/// </summary>
		public void SetBool(string name, bool value) { }
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true from here on, while in Unity it turns false when the clip ends.
		/// </summary>
		public void Play() => isPlaying = true;
	}

	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask mask) => mask.value;
		public static implicit operator LayerMask(int value) => new LayerMask { value = value };
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		internal virtual Vector2 Size => new Vector2(1, 1);

		/// <summary>The distance along the ray to this box, or null when the ray misses it.</summary>
		internal float? Hit(Ray ray)
		{
			Vector3 c = transform.position, o = ray.origin, d = ray.direction;
			Vector2 half = Size / 2;
			float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
			if (!Slab(o.x, d.x, c.x - half.x, c.x + half.x, ref enter, ref exit) || !Slab(o.y, d.y, c.y - half.y, c.y + half.y, ref enter, ref exit))
				return null;
			if (d.x == 0 && d.y == 0)
				return d.z == 0 ? 0 : (c.z - o.z) / d.z;
			// a ray that starts inside a box does not hit it, as in the engine
			return enter >= 0 ? enter : (float?)null;
		}

		static bool Slab(float o, float d, float min, float max, ref float enter, ref float exit)
		{
			if (d == 0)
				return o >= min && o <= max;
			float t1 = (min - o) / d, t2 = (max - o) / d;
			enter = Math.Max(enter, Math.Min(t1, t2));
			exit = Math.Min(exit, Math.Max(t1, t2));
			return enter <= exit;
		}

		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) => Engine.Raycast(ray, out hitInfo, maxDistance, new[] { this });
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		internal override Vector2 Size => size;
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
		/// <summary>
		/// The sphere is treated as a box whose side is the diameter, unlike Unity, which tests
		/// against a true sphere.
		/// </summary>
		internal override Vector2 Size => new Vector2(radius * 2, radius * 2);
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Raycast(ray, out hitInfo, Mathf.Infinity);
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) => Engine.Raycast(ray, out hitInfo, maxDistance, Engine.Colliders());
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) => Raycast(new Ray(origin, direction), out hitInfo, maxDistance);
	}

	public class Collider2D : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		internal virtual Vector2 Size => new Vector2(1, 1);

		internal bool Overlaps(Collider2D other)
		{
			Vector2 a = transform.position, b = other.transform.position, size = (Size + other.Size) / 2;
			return Math.Abs(a.x - b.x) < size.x && Math.Abs(a.y - b.y) < size.y;
		}

		internal bool Meets(Vector2 point, float radius)
		{
			Vector2 c = transform.position, half = Size / 2;
			float dx = Math.Max(Math.Abs(point.x - c.x) - half.x, 0), dy = Math.Max(Math.Abs(point.y - c.y) - half.y, 0);
			return dx * dx + dy * dy <= radius * radius;
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		internal override Vector2 Size => size;
	}

	public class Collision2D
	{
		public Collision2D(Collider2D other) { collider = other; }
		public Collider2D collider { get; }
		public GameObject gameObject => collider.gameObject;
	}

	public static class Physics2D
	{
		public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) => Engine.Overlap(point, radius, layerMask);
	}

	public class Rigidbody2D : Component
	{
		public bool isKinematic;
		public float mass = 1;
		public float gravityScale = 1;
		public Vector2 velocity;
		public Vector2 position { get => transform.position; set => transform.position = value; }
		public void AddForce(Vector2 force) => velocity += force * (Time.fixedDeltaTime / mass);
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}
}
