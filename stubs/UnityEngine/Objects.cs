// A stand-in for the Unity engine: objects, components and the behaviours that scripts derive from.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Loop.Instantiate(original, position, rotation);
		/// <summary>
		/// Destroying a component here removes its whole GameObject, unlike Unity, which removes
		/// only that component.
		/// </summary>
		public static void Destroy(Object obj, float t) => Loop.Destroy(obj as GameObject ?? (obj as Component)?.gameObject, t);
		public static void DontDestroyOnLoad(Object target) => ((target as GameObject) ?? ((Component)target).gameObject).kept = true;
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal List<Component> components = new List<Component>();
		internal bool kept, destroyed;
		internal double destroyAt = double.MaxValue;

		public GameObject(string name) { this.name = name; AddComponent<Transform>(); }

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (var c in components)
				if (c is T t) return t;
			return null;
		}

		public Transform transform => GetComponent<Transform>();
		public Renderer renderer => GetComponent<Renderer>();
		public AudioSource audio => GetComponent<AudioSource>();

		public static GameObject Find(string name) => Loop.Find(name);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.renderer;
		public AudioSource audio => gameObject.audio;
		public Collider collider => gameObject.GetComponent<Collider>();
		public Light light => gameObject.GetComponent<Light>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		internal virtual Component Copy() => (Component)MemberwiseClone();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine) => Loop.StartCoroutine(this, routine);
		public Coroutine StartCoroutine_Auto(IEnumerator routine) => Loop.StartCoroutine(this, routine);
		public static void print(object message) => System.Console.WriteLine(message);
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		Vector3 euler;

		public Vector3 eulerAngles
		{
			get => euler;
			set => euler = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
		}

		public Quaternion rotation
		{
			get => new Quaternion { euler = euler };
			set => eulerAngles = value.euler;
		}

		/// <summary>
		/// Rotate adds the angles to each axis, unlike Unity, which composes the rotation, so turns
		/// on more than one axis can end somewhere else.
		/// </summary>
		public void Rotate(float x, float y, float z) => eulerAngles = euler + new Vector3(x, y, z);

		static float Wrap(float a) => ((a % 360) + 360) % 360;
	}

	public class Texture : Object { }

	public class AudioClip : Object { }

	public class Material
	{
		public Color color = new Color(1, 1, 1, 1);
		public Texture mainTexture;
		public Vector2 mainTextureOffset;

		public void SetTexture(string propertyName, Texture texture) => mainTexture = texture;
		public void SetTextureOffset(string propertyName, Vector2 offset) => mainTextureOffset = offset;
		internal Material Copy() => (Material)MemberwiseClone();
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();

		internal override Component Copy()
		{
			var copy = (Renderer)base.Copy();
			copy.material = material.Copy();
			return copy;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		float level = 1;

		public float volume { get => level; set => level = System.Math.Clamp(value, 0, 1); }
		public bool isPlaying { get; private set; }

		/// <summary>
		/// isPlaying stays true until Pause or Stop, unlike Unity, where it turns false when a
		/// non-looping clip ends.
		/// </summary>
		public void Play() => isPlaying = true;
		public void Pause() => isPlaying = false;
		public void Stop() => isPlaying = false;
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Rigidbody : Component { }

	public class Light : Behaviour
	{
		public float intensity;
	}

	// Orthographic along +z: 100 screen pixels a world unit, the screen's centre at (400, 300).
	public class Camera : Behaviour
	{
		public static Camera main => Loop.Find("MainCamera", true)?.GetComponent<Camera>();

		public Vector3 ScreenToWorldPoint(Vector3 p) => new Vector3(transform.position.x + (p.x - 400) / 100, transform.position.y + (p.y - 300) / 100, transform.position.z + p.z);
		public Vector3 WorldToScreenPoint(Vector3 p) => new Vector3((p.x - transform.position.x) * 100 + 400, (p.y - transform.position.y) * 100 + 300, p.z - transform.position.z);
		public Ray ScreenPointToRay(Vector3 p) => new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), new Vector3(0, 0, 1));
	}
}
