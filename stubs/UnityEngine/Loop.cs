// A stand-in for the Unity engine: the loop that places scenes and calls the scripts, frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Loop
	{
		public static double now;
		public static bool quit;
		internal static string pending;
		internal static List<GameObject> objects = new List<GameObject>();
		static long frame;
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static readonly Dictionary<(Type, string), MethodInfo[]> messages = new Dictionary<(Type, string), MethodInfo[]>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double due;
			public long dueFrame;
		}

		public static void Register(string name, Action build) => scenes[name] = build;

		// Switches to a registered scene: keeps what DontDestroyOnLoad kept, places the rest, then wakes it.
		public static void Load(string name)
		{
			foreach (var o in objects.Where(o => !o.kept)) o.destroyed = true;
			objects.RemoveAll(o => o.destroyed);
			touching.Clear();
			int first = objects.Count;
			scenes[name]();
			foreach (var o in objects.Skip(first).ToList()) Send(o, "Awake");
		}

		// Puts an object into the scene that is being built.
		public static GameObject Place(GameObject o)
		{
			objects.Add(o);
			return o;
		}

		public static void Frame()
		{
			now += Time.deltaTime;
			frame++;
			var list = objects.ToList();
			foreach (var b in Behaviours(list))
				if (b.enabled && !b.started) { b.started = true; Call(b, "Start"); }
			// FixedUpdate runs exactly once a frame here, unlike Unity, where it follows a fixed
			// timestep and may run zero or several times in one frame.
			foreach (var b in Behaviours(list)) if (b.enabled) Call(b, "FixedUpdate");
			Triggers();
			foreach (var b in Behaviours(list)) if (b.enabled) Call(b, "Update");
			foreach (var r in routines.ToList())
				if (!r.owner.gameObject.destroyed && r.dueFrame <= frame && now >= r.due - 1e-4) Step(r);
			foreach (var o in objects.Where(o => o.destroyAt <= now + 1e-4)) o.destroyed = true;
			objects.RemoveAll(o => o.destroyed);
			routines.RemoveAll(r => r.owner.gameObject.destroyed);
			Input.pressed = false;
			if (pending != null) { var name = pending; pending = null; Load(name); }
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Step(r);
			return new Coroutine();
		}

		static void Step(Routine r)
		{
			bool more;
			try { more = r.body.MoveNext(); }
			catch (Exception e) { Report(r.owner, "coroutine", e); more = false; }
			if (!more) { routines.Remove(r); return; }
			// Only WaitForSeconds delays a resume by time. Any other yielded value, a Coroutine
			// included, resumes on the next frame, unlike Unity, which waits for a yielded
			// Coroutine to finish.
			r.due = now + ((r.body.Current as WaitForSeconds)?.seconds ?? 0);
			r.dueFrame = frame + 1;
		}

		internal static GameObject Find(string key, bool byTag = false) => objects.FirstOrDefault(o => (byTag ? o.tag : o.name) == key);

		internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = original as GameObject ?? ((Component)original).gameObject;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.components.Clear();
			foreach (var c in source.components)
			{
				var d = c.Copy();
				d.gameObject = copy;
				if (d is MonoBehaviour m) m.started = false;
				copy.components.Add(d);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Place(copy);
			Send(copy, "Awake");
			return original is GameObject ? copy : copy.components[source.components.IndexOf((Component)original)];
		}

		internal static void Destroy(GameObject o, float t)
		{
			if (o != null) o.destroyAt = Math.Min(o.destroyAt, now + t);
		}

		static IEnumerable<MonoBehaviour> Behaviours(List<GameObject> list) =>
			list.Where(o => !o.destroyed).SelectMany(o => o.components.OfType<MonoBehaviour>().ToList());

		static void Send(GameObject o, string message, Collider other = null)
		{
			foreach (var b in o.components.OfType<MonoBehaviour>().ToList()) Call(b, message, other);
		}

		static void Call(MonoBehaviour b, string message, Collider other = null)
		{
			var key = (b.GetType(), message);
			if (!messages.TryGetValue(key, out var found))
				messages[key] = found = b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.Where(m => m.Name == message && m.GetParameters().Length <= 1).ToArray();
			foreach (var m in found.Take(1))
			{
				try { m.Invoke(b, m.GetParameters().Length == 0 ? null : new object[] { other }); }
				catch (TargetInvocationException e) { Report(b, message, e.InnerException); }
			}
		}

		static void Report(MonoBehaviour b, string where, Exception e) =>
			Console.WriteLine($"exception in {b.GetType().Name}.{where} on {b.name}: {e.GetType().Name}: {e.Message.Replace('\n', ' ')}");

		// Trigger messages for boxes that begin or stop overlapping, where one is a trigger and one object has a Rigidbody.
		static void Triggers()
		{
			var colliders = objects.Select(o => o.GetComponent<Collider>()).Where(c => c != null && c.enabled).ToList();
			var overlapping = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if ((a.isTrigger || b.isTrigger) && (a.GetComponent<Rigidbody>() != null || b.GetComponent<Rigidbody>() != null) && Overlap(a, b))
						overlapping.Add((a, b));
				}
			foreach (var (a, b) in overlapping.Where(p => !touching.Contains(p)).ToList()) { Send(a.gameObject, "OnTriggerEnter", b); Send(b.gameObject, "OnTriggerEnter", a); }
			foreach (var (a, b) in touching.Where(p => !overlapping.Contains(p)).ToList()) { Send(a.gameObject, "OnTriggerExit", b); Send(b.gameObject, "OnTriggerExit", a); }
			touching.Clear();
			touching.UnionWith(overlapping);
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 p = a.transform.position, q = b.transform.position;
			// Boxes are compared by centres and stated sizes only, unlike Unity, whose collider
			// bounds also follow the transform's scale and rotation.
			return Math.Abs(p.x - q.x) * 2 < a.size.x + b.size.x && Math.Abs(p.y - q.y) * 2 < a.size.y + b.size.y && Math.Abs(p.z - q.z) * 2 < a.size.z + b.size.z;
		}
	}
}
