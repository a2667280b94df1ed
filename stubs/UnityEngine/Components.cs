// Plain stand-in for Unity (not the engine): the components the scripts use. Nothing is rendered,
// played or simulated; world and local space are the same.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return eulerAngles; } set { eulerAngles = value; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if ((object)parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if ((object)value != null) value.children.Add(this);
			}
		}

		/// <summary>A direct child by name, or null.</summary>
		public Transform FindChild(string name) { return children.FirstOrDefault(c => c.gameObject.name == name); }

		public void Rotate(Vector3 eulers) { rotation = rotation * Quaternion.Euler(eulers); }
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	/// <summary>Makes no sound; remembers what it was asked to play.</summary>
	public class AudioSource : Behaviour
	{
		public static readonly List<AudioClip> playedAtPoint = new List<AudioClip>();
		public readonly List<AudioClip> played = new List<AudioClip>();
		float level = 1f;
		public float volume { get { return level; } set { level = Mathf.Clamp01(value); } }

		public void PlayOneShot(AudioClip clip) { played.Add(clip); }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { PlayClipAtPoint(clip, position, 1f); }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { playedAtPoint.Add(clip); }
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get { GameObject g = GameObject.FindGameObjectWithTag("MainCamera"); return g == null ? null : g.GetComponent<Camera>(); }
		}
	}

	/// <summary>Stores its parameters; plays no animation.</summary>
	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetInteger(string name, int value) { ints[name] = value; }
		public int GetInteger(string name) { return ints.TryGetValue(name, out int v) ? v : 0; }
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
	}

	/// <summary>A sphere of the given radius around its object, for raycasts only.</summary>
	public class Collider : Behaviour
	{
		public float radius = 1f;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		internal float distance;
	}

	public struct ContactPoint
	{
		public Vector3 point;
	}

	/// <summary>Made by the host and delivered with SendMessage("OnCollisionEnter", collision).</summary>
	public class Collision
	{
		public GameObject gameObject;
		public ContactPoint[] contacts;
		public Collision(GameObject other, Vector3 point)
		{
			gameObject = other;
			contacts = new[] { new ContactPoint { point = point } };
		}
	}

	public static class Physics
	{
		/// <summary>Nearest active collider the ray enters; a collider holding the origin is not hit.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = default(RaycastHit);
			Vector3 d = direction.normalized;
			bool found = false;
			foreach (GameObject g in Host.objects.Where(o => o.activeInHierarchy))
			{
				foreach (Collider c in g.components.OfType<Collider>().Where(c => c.enabled))
				{
					Vector3 to = g.transform.position - origin;
					if (to.sqrMagnitude <= c.radius * c.radius) continue;
					float along = Vector3.Dot(to, d);
					float miss = to.sqrMagnitude - along * along;
					if (along < 0f || miss > c.radius * c.radius) continue;
					float t = along - Mathf.Sqrt(c.radius * c.radius - miss);
					if (found && t >= hitInfo.distance) continue;
					hitInfo = new RaycastHit { collider = c, point = origin + d * t, distance = t };
					found = true;
				}
			}
			return found;
		}
	}
}
