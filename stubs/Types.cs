// Stand-in for the engine's (Unity's) value types, time, input, logging, application, camera and
// physics, and plain holders for what renders or sounds. Art is a placeholder: a Sprite is a name,
// an AudioClip a length.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity's vector, color, random, time, input, logging, camera, physics and renderer
	/// types with plain fields. Time and input are driven by the host loop, and the camera,
	/// colliders and renderers hold only what the tests read back.
	/// </summary>
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public static float Distance(Vector2 a, Vector2 b) => (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y) : this(x, y, 0) { }
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 one => new Vector3(1, 1, 1);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 down => new Vector3(0, -1, 0);
		public static Vector3 left => new Vector3(-1, 0, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 back => new Vector3(0, 0, -1);

		public float sqrMagnitude => x * x + y * y + z * z;
		public float magnitude => (float)Math.Sqrt(sqrMagnitude);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator *(float d, Vector3 a) => a * d;
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
		public static bool operator ==(Vector3 a, Vector3 b) => (a - b).sqrMagnitude < 1e-10f;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		public override bool Equals(object o) => o is Vector3 v && this == v;
		public override int GetHashCode() => (x, y, z).GetHashCode();
		public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";

		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			var d = target - current;
			float m = d.magnitude;
			return m <= maxDistanceDelta || m == 0 ? target : current + d / m * maxDistanceDelta;
		}
	}

	public struct Quaternion
	{
		/// <summary>
		/// Holds only the Euler angles it was built from, unlike Unity's four-component rotation,
		/// so identity is simply all-zero angles.
		/// </summary>
		public Vector3 eulerAngles;
		public static Quaternion identity => new Quaternion();
		public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b) : this(r, g, b, 1) { }
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color black => new Color(0, 0, 0, 1);
		public static Color red => new Color(1, 0, 0, 1);
		public static Color white => new Color(1, 1, 1, 1);
		public static Color Lerp(Color x, Color y, float t)
		{
			t = Mathf.Clamp01(t);
			return new Color(x.r + (y.r - x.r) * t, x.g + (y.g - x.g) * t, x.b + (y.b - x.b) * t, x.a + (y.a - x.a) * t);
		}
		public static bool operator ==(Color x, Color y) => Math.Abs(x.r - y.r) < 1e-5f && Math.Abs(x.g - y.g) < 1e-5f && Math.Abs(x.b - y.b) < 1e-5f && Math.Abs(x.a - y.a) < 1e-5f;
		public static bool operator !=(Color x, Color y) => !(x == y);
		public override bool Equals(object o) => o is Color c && this == c;
		public override int GetHashCode() => (r, g, b, a).GetHashCode();
		public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
	}

	public static class Mathf
	{
		public const float Infinity = float.PositiveInfinity;
		public static int Abs(int value) => Math.Abs(value);
		public static float Abs(float value) => Math.Abs(value);
		public static float Clamp01(float value) => value < 0 ? 0 : value > 1 ? 1 : value;
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static void InitState(int seed) => random = new System.Random(seed);
		public static int Range(int min, int max) => max <= min ? min : random.Next(min, max);
		/// <summary>
		/// The result never reaches max because NextDouble stays below 1, unlike Unity, where the
		/// float Range includes max.
		/// </summary>
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>
		/// This is the host's fixed step times timeScale, unlike Unity, where deltaTime is the
		/// measured length of the last frame.
		/// </summary>
		public static float deltaTime => Engine.StepSeconds * timeScale;
		public static float time => (float)Engine.time;
	}

	public enum LogType { Error, Assert, Warning, Log, Exception }

	public static class Debug
	{
		public static void Log(object message)
		{
			string text = message?.ToString() ?? "Null";
			Console.WriteLine(text);
			Application.Raise(text, LogType.Log);
		}
	}

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		public static event LogCallback logMessageReceived;
		static bool background = true;

		public static bool runInBackground
		{
			get => background;
			set { background = value; Debug.Log("Application.runInBackground = " + value); }
		}
		/// <summary>
		/// Quit and OpenURL only log here, unlike Unity, which closes the player or opens the link.
		/// </summary>
		public static void Quit() => Debug.Log("Application.Quit");
		public static void OpenURL(string url) => Debug.Log("Application.OpenURL " + url);
		internal static void Raise(string text, LogType type) => logMessageReceived?.Invoke(text, "", type);
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public enum KeyCode { None, Escape, Menu, LeftArrow, RightArrow, UpArrow, DownArrow, Space, Return }

	/// <summary>The pointer and keys, set by the host; a press counts as "down" for the step in which it began.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>();

		public static bool GetButton(string buttonName) => held.Contains(buttonName);
		public static bool GetButtonDown(string buttonName) => down.Contains(buttonName);
		public static bool GetKey(KeyCode key) => held.Contains(key.ToString());
		public static bool GetKeyDown(KeyCode key) => down.Contains(key.ToString());
		public static bool GetKey(string name) => GetKey(Key(name));
		public static bool GetKeyDown(string name) => GetKeyDown(Key(name));

		public static void SetButton(string buttonName, bool pressed)
		{
			if (pressed && held.Add(buttonName)) down.Add(buttonName);
			if (!pressed) held.Remove(buttonName);
		}
		public static void SetKey(KeyCode key, bool pressed) => SetButton(key.ToString(), pressed);

		static KeyCode Key(string name) => Enum.Parse<KeyCode>(name, true);
		internal static void EndStep() => down.Clear();
		internal static void Clear() { held.Clear(); down.Clear(); mousePosition = Vector3.zero; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;
	}

	/// <summary>A top-down camera 50 units above the world: the pointer's x and y are the world's x and z.</summary>
	public class Camera : Behaviour
	{
		internal static Camera current;
		public static Camera main
		{
			get
			{
				// Creates a camera 50 units up when none exists, unlike Unity, where Camera.main
				// is null without a camera tagged MainCamera.
				if (current) return current;
				var go = new GameObject("Main Camera");
				go.transform.position = new Vector3(0, 50, 0);
				Engine.Prefab(go);
				return current = go.AddComponent<Camera>();
			}
		}
		public Ray ScreenPointToRay(Vector3 pos) => new Ray(new Vector3(pos.x, transform.position.y, pos.y), Vector3.down);
	}

	/// <summary>A box collider of the given size around its object's position.</summary>
	public class Collider : Component
	{
		public Vector3 size = Vector3.one;
		public Vector3 center;

		Vector3 Min => transform.position + center - size / 2;
		Vector3 Max => transform.position + center + size / 2;

		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			if (!gameObject.activeInHierarchy) return false;
			float near = 0, far = maxDistance;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] min = { Min.x, Min.y, Min.z }, max = { Max.x, Max.y, Max.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-9f)
				{
					if (o[i] < min[i] || o[i] > max[i]) return false;
					continue;
				}
				float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
				if (near > far) return false;
			}
			hitInfo = new RaycastHit { point = ray.origin + ray.direction * near, distance = near, collider = this };
			return true;
		}

		internal bool Overlaps(Collider other) =>
			Min.x < other.Max.x && other.Min.x < Max.x && Min.y < other.Max.y && other.Min.y < Max.y && Min.z < other.Max.z && other.Min.z < Max.z;
	}

	public class BoxCollider : Collider { }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
		public float mass = 1;
		public Vector3 position { get => transform.position; set => transform.position = value; }
		public void AddForce(Vector3 force) => velocity += force * Time.deltaTime / mass;
	}

	public class Collision
	{
		public GameObject gameObject;
		public Collider collider;
		public Transform transform;
		public Rigidbody rigidbody;
	}

	public static class Physics
	{
		public static void IgnoreCollision(Collider collider1, Collider collider2, bool ignore = true)
		{
			if (ignore) Engine.ignored.Add((collider1, collider2));
			else { Engine.ignored.Remove((collider1, collider2)); Engine.ignored.Remove((collider2, collider1)); }
		}
	}

	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	public class Material : Object
	{
		public Material(string name) { this.name = name; }
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true for good, unlike Unity, where it turns false when the clip ends.
		/// PlayClipAtPoint plays nothing.
		/// </summary>
		public void Play() => isPlaying = true;
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class LineRenderer : Renderer
	{
		readonly Vector3[] positions = new Vector3[2];
		public void SetPosition(int index, Vector3 position) => positions[index] = position;
		public Vector3 GetPosition(int index) => positions[index];
	}

	public class TextMesh : Component
	{
		public string text;
		public Color color = Color.white;
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class ParticleSystem : Component { }

	/// <summary>Legacy animation: remembers the clips played, in order.</summary>
	public class Animation : Behaviour
	{
		public List<string> Played { get; } = new List<string>();
		/// <summary>
		/// Play() records an empty name rather than a default clip, and IsPlaying stays true for
		/// the last clip forever, unlike Unity.
		/// </summary>
		public bool Play() { Played.Add(""); return true; }
		public bool Play(string animation) { Played.Add(animation); return true; }
		public bool IsPlaying(string name) => Played.LastOrDefault() == name;
	}

	/// <summary>Plays the frames (sprite names) that the host gives each state, one every frameSeconds, on its
	/// object's SpriteRenderer; the first state given is the entry state, played until the scripts play another.</summary>
	public class Animator : Behaviour
	{
		public Dictionary<string, string[]> states = new Dictionary<string, string[]>();
		public string entry;
		public float frameSeconds = 0.1f;
		string current;
		int frame;
		float elapsed;

		public void SetFrames(string state, params string[] sprites)
		{
			states[state] = sprites;
			entry ??= state;
		}
		public string State => current;

		public void Play(string stateName)
		{
			if (!states.TryGetValue(stateName, out var frames) || frames.Length == 0) return;
			current = stateName;
			frame = 0;
			elapsed = 0;
			Show();
		}

		internal void Advance(float dt)
		{
			if (current == null)
			{
				if (entry != null) Play(entry);
				return;
			}
			elapsed += dt;
			while (elapsed >= frameSeconds - 1e-6f)
			{
				elapsed -= frameSeconds;
				frame = (frame + 1) % states[current].Length;
				Show();
			}
		}

		void Show()
		{
			var renderer = GetComponent<SpriteRenderer>();
			if (renderer != null) renderer.sprite = new Sprite(states[current][frame]);
		}
	}
}
