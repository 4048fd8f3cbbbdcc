// A stand-in for the Unity engine: the static services that the scripts call.
namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime => 0.02f;
		public static float time => (float)Loop.now;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		internal static bool pressed;

		// The host presses the left button for the next frame.
		public static void Press() => pressed = true;
		public static bool GetKeyDown(KeyCode key) => key == KeyCode.Mouse0 && pressed;
	}

	public static class Application
	{
		public static void LoadLevel(string name) => Loop.pending = name;
		public static void Quit() => Loop.quit = true;
	}

	public static class Screen
	{
		public static bool showCursor = true;
	}

	public static class Debug
	{
		// Draws in the editor's scene view only.
		public static void DrawLine(Vector3 start, Vector3 end) { }
	}

	public static class Physics
	{
		// The nearest enabled collider whose box the ray, along +z, passes through.
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (var o in Loop.objects)
			{
				var c = o.GetComponent<Collider>();
				if (c == null || !c.enabled) continue;
				Vector3 p = o.transform.position, h = new Vector3(c.size.x / 2, c.size.y / 2, c.size.z / 2);
				if (System.Math.Abs(ray.origin.x - p.x) > h.x || System.Math.Abs(ray.origin.y - p.y) > h.y || p.z + h.z < ray.origin.z) continue;
				float entry = System.Math.Max(p.z - h.z, ray.origin.z);
				if (entry >= nearest) continue;
				nearest = entry;
				hit.point = new Vector3(ray.origin.x, ray.origin.y, entry);
				hit.collider = c;
			}
			return hit.collider != null;
		}
	}
}
