// Stand-in for the game engine (Unity): its object model (Object, GameObject, Component, Transform,
// MonoBehaviour), Instantiate and Destroy, scenes, Resources and the loop that calls the scripts.
// It is a plain headless host: the program drives it with Engine.Step in steps of 0.02 s.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
		public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !IsNull(o);
		public override bool Equals(object other) => other == null ? destroyed : ReferenceEquals(this, other);
		public override int GetHashCode() => base.GetHashCode();
		public override string ToString() => name + " (" + GetType().Name + ")";

		public static Object Instantiate(Object original) => Engine.Clone(original, null, null);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Clone(original, position, rotation);
		public static T Instantiate<T>(T original) where T : Object => (T)Engine.Clone(original, null, null);
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Engine.Clone(original, position, rotation);
		public static void Destroy(Object obj, float t = 0) => Engine.ScheduleDestroy(obj, t);
		public static void DontDestroyOnLoad(Object target)
		{
			var go = target as GameObject ?? (target as Component)?.gameObject;
			// Marks the root of the hierarchy as kept even when given a child, whereas Unity
			// applies DontDestroyOnLoad only to root objects.
			if (go != null) go.transform.root.gameObject.kept = true;
		}
		public static Object[] FindObjectsOfType(Type type)
		{
			var found = new List<Object>();
			// Inactive objects are included here, unlike Unity, which returns only active ones.
			foreach (var go in Engine.Live())
				if (type.IsInstanceOfType(go)) found.Add(go);
				else found.AddRange(go.components.Where(type.IsInstanceOfType));
			var result = (Object[])Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) result[i] = found[i];
			return result;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, inScene, kept;
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			components.Add(new Transform { go = this });
			Engine.Register(this);
		}

		public Transform transform => (Transform)components[0];
		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		/// <summary>
		/// Only sets the flag: no OnEnable or OnDisable is sent, unlike Unity.
		/// </summary>
		public void SetActive(bool value) => active = value;

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		/// <summary>
		/// Awake and OnEnable are never sent here, unlike Unity; a script added to an object in the
		/// scene first gets Main and Start at the next Step.
		/// </summary>
		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			components.Add(c);
			if (inScene && c is MonoBehaviour b) Engine.behaviours.Add(b);
			return c;
		}
		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
		public Component GetComponent(Type type) => components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));

		/// <summary>
		/// Compares the whole name only, while Unity's Find also accepts a path of names separated
		/// by slashes.
		/// </summary>
		public static GameObject Find(string name) => Engine.Live().FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		/// <summary>
		/// A tag that is not defined gives an empty array here, and null from
		/// FindGameObjectWithTag, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Live().Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject => go;
		public Transform transform => go.transform;
		public string tag { get => go.tag; set => go.tag = value; }
		public override string name { get => go.name; set => go.name = value; }
		public T GetComponent<T>() => go.GetComponent<T>();
		public Component GetComponent(Type type) => go.GetComponent(type);
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 position
		{
			// World position is the parent's position plus the local offset, ignoring the parent's
			// rotation and scale, unlike Unity.
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}
		public Transform parent
		{
			get => parentTransform;
			set
			{
				var world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}
		public Transform root => parentTransform == null ? this : parentTransform.root;
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool mainDone, startDone;

		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
		public Coroutine StartCoroutine(string methodName)
		{
			var method = Engine.FindMethod(GetType(), methodName);
			if (method == null) throw new MissingMethodException(GetType().Name, methodName);
			object result;
			try { result = method.Invoke(this, null); }
			catch (TargetInvocationException e) { throw e.InnerException; }
			return result is IEnumerator routine ? StartCoroutine(routine) : null;
		}
		public static void print(object message) => Debug.Log(message);
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double wakeAt;
		internal long wakeStep;
		public bool finished { get; internal set; }
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class TextAsset : Object
	{
		public string text;
	}

	/// <summary>The host side of the engine: the loop, the scene's objects and what the host hands to the scripts.</summary>
	public static class Engine
	{
		public const float StepSeconds = 0.02f;
		const double Epsilon = 1e-5;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<(Object target, double due)> destroys = new List<(Object, double)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static readonly HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
		internal static readonly HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();
		static string pendingScene;
		internal static string sceneName = "";
		internal static double time;
		internal static long step;

		/// <summary>Exceptions that scripts threw inside the loop; the loop logs them and goes on, as the engine does.</summary>
		public static readonly List<Exception> Exceptions = new List<Exception>();

		/// <summary>Starts from a clean engine: no objects, time scale 1, PlayerPrefs read again from their file.</summary>
		public static void Reset(string scene = "")
		{
			objects.Clear(); behaviours.Clear(); coroutines.Clear(); destroys.Clear();
			contacts.Clear(); ignored.Clear(); Exceptions.Clear();
			pendingScene = null; sceneName = scene; time = 0; step = 0;
			Time.timeScale = 1;
			Input.Clear();
			Camera.current = null;
			Resources.cache.Clear();
			PlayerPrefs.Reload();
		}

		/// <summary>Runs the loop for the given seconds of unscaled time.</summary>
		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / StepSeconds); i > 0; i--) Step();
		}

		public static void Step()
		{
			time += Time.deltaTime;
			var fresh = behaviours.Where(b => !b.startDone && Alive(b)).ToList();
			foreach (var b in fresh.Where(b => !b.mainDone))
			{
				b.mainDone = true;
				Send(b, "Main");
			}
			foreach (var b in fresh)
				if (!b.startDone && b.enabled && Alive(b))
				{
					b.startDone = true;
					Send(b, "Start");
				}
			if (Time.timeScale > 0)
			{
				// FixedUpdate runs exactly once per step here, whereas Unity runs it as many times
				// as fixed timesteps fit into the frame.
				Each("FixedUpdate");
				Physics();
			}
			// LateUpdate is never sent in this stub, unlike Unity.
			Each("Update");
			foreach (var a in Live().SelectMany(o => o.components).OfType<Animator>().ToList())
				if (a.enabled) a.Advance(Time.deltaTime);
			foreach (var c in coroutines.ToList())
			{
				if (c.finished || c.owner.destroyed) { coroutines.Remove(c); continue; }
				// A coroutine whose object is inactive is paused and resumes later, whereas Unity
				// stops coroutines when their object is deactivated.
				if (!c.owner.gameObject.activeInHierarchy || step < c.wakeStep || time + Epsilon < c.wakeAt) continue;
				Advance(c);
				if (c.finished) coroutines.Remove(c);
			}
			foreach (var d in destroys.ToList())
				if (d.due <= time + Epsilon)
				{
					destroys.Remove(d);
					DestroyNow(d.target);
				}
			if (pendingScene != null)
			{
				// Loading a scene only destroys the root objects not kept and renames the scene;
				// unlike Unity, no objects of the new scene are created.
				foreach (var go in objects.Where(o => o.transform.parent == null && !o.kept).ToList()) DestroyNow(go);
				sceneName = pendingScene;
				pendingScene = null;
			}
			Input.EndStep();
			step++;
		}

		/// <summary>Sends OnApplicationFocus to the scripts, as the engine does when the application gains or loses focus.</summary>
		public static void SendFocus(bool focus)
		{
			foreach (var b in behaviours.Where(Alive).ToList()) Send(b, "OnApplicationFocus", focus);
		}

		/// <summary>Takes an object and its children out of the scene, as a prefab that stays out until it is instantiated.</summary>
		public static GameObject Prefab(GameObject root)
		{
			foreach (var go in Tree(root))
			{
				go.inScene = false;
				objects.Remove(go);
				foreach (var b in go.components.OfType<MonoBehaviour>()) behaviours.Remove(b);
			}
			return root;
		}

		public static string ActiveScene => sceneName;

		internal static IEnumerable<GameObject> Live() => objects.Where(o => !o.destroyed);
		static bool Alive(MonoBehaviour b) => !b.destroyed && b.gameObject.inScene && b.gameObject.activeInHierarchy;

		internal static void Register(GameObject go)
		{
			go.inScene = true;
			objects.Add(go);
		}

		internal static void LoadScene(string name) => pendingScene = name;

		static IEnumerable<GameObject> Tree(GameObject root) =>
			new[] { root }.Concat(root.transform.children.ToList().SelectMany(t => Tree(t.gameObject)));

		internal static MethodInfo FindMethod(Type type, string name, params Type[] parameters)
		{
			if (methods.TryGetValue((type, name), out var found)) return found;
			for (var t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, parameters, null);
			return methods[(type, name)] = found;
		}

		static void Each(string method)
		{
			foreach (var b in behaviours.ToList())
				if (b.startDone && b.enabled && Alive(b)) Send(b, method);
		}

		static void Send(MonoBehaviour b, string method, params object[] args)
		{
			var m = FindMethod(b.GetType(), method, args.Select(a => a.GetType()).ToArray());
			if (m == null) return;
			try { m.Invoke(b, args); }
			catch (TargetInvocationException e) { Report(e.InnerException); }
		}

		static void Report(Exception e)
		{
			Exceptions.Add(e);
			Debug.Log(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var c = new Coroutine { owner = owner, routine = routine };
			Advance(c);
			if (!c.finished) coroutines.Add(c);
			return c;
		}

		static void Advance(Coroutine c)
		{
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception e) { Report(e); more = false; }
			if (!more) { c.finished = true; return; }
			c.wakeStep = step + 1;
			// Any yielded value other than WaitForSeconds, including a Coroutine, waits a single
			// step here, whereas Unity waits for a yielded coroutine to finish.
			c.wakeAt = c.routine.Current is WaitForSeconds w ? time + w.seconds : 0;
		}

		internal static void ScheduleDestroy(Object target, float t)
		{
			if (target) destroys.Add((target, time + t));
		}

		static void DestroyNow(Object target)
		{
			if (target.destroyed) return;
			if (target is Component c)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				if (c is MonoBehaviour b) behaviours.Remove(b);
				return;
			}
			var root = (GameObject)target;
			root.transform.parent?.children.Remove(root.transform);
			foreach (var go in Tree(root).ToList())
			{
				go.destroyed = true;
				objects.Remove(go);
				foreach (var comp in go.components)
				{
					comp.destroyed = true;
					if (comp is MonoBehaviour b) behaviours.Remove(b);
				}
			}
		}

		static void Physics()
		{
			var colliders = Live().Where(o => o.activeInHierarchy && o.components.OfType<MonoBehaviour>().All(b => b.startDone || !b.enabled))
				.SelectMany(o => o.components).OfType<Collider>().ToList();
			foreach (var body in colliders.Select(c => c.GetComponent<Rigidbody>()).Where(r => r != null && !r.isKinematic).Distinct())
				body.position += body.velocity * Time.deltaTime;
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if (a.gameObject == b.gameObject || (a.GetComponent<Rigidbody>() == null && b.GetComponent<Rigidbody>() == null)) continue;
					if (!a.Overlaps(b)) { contacts.Remove((a, b)); continue; }
					if (ignored.Contains((a, b)) || ignored.Contains((b, a)) || !contacts.Add((a, b))) continue;
					// Only OnCollisionEnter is sent, once per new overlap; there is no
					// OnCollisionStay, OnCollisionExit or trigger message as in Unity.
					Touch(a, b);
					Touch(b, a);
				}
		}

		static void Touch(Collider self, Collider other)
		{
			if (self.destroyed || other.destroyed) return;
			var collision = new Collision { gameObject = other.gameObject, collider = other, transform = other.transform, rigidbody = other.GetComponent<Rigidbody>() };
			foreach (var b in self.gameObject.components.OfType<MonoBehaviour>().ToList())
				if (b.startDone && Alive(b)) Send(b, "OnCollisionEnter", collision);
		}

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			var source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			var copy = CopyTree(source, null, map);
			foreach (var pair in map.Where(p => p.Key is Component).ToList())
				CopyFields(pair.Key, pair.Value, map);
			copy.name = source.name + "(Clone)";
			if (position.HasValue) copy.transform.position = position.Value;
			if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			return map[original];
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name) { tag = source.tag, active = source.active };
			map[source] = copy;
			map[source.transform] = copy.transform;
			if (parent != null) copy.transform.parent = parent;
			foreach (var c in source.components.Skip(1)) map[c] = copy.AddComponent(c.GetType());
			foreach (var child in source.transform.children) CopyTree(child.gameObject, copy.transform, map);
			return copy;
		}

		internal static IEnumerable<FieldInfo> SerializedFields(Type type)
		{
			for (var t = type; t != null && t != typeof(Object); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly && !f.IsNotSerialized && (f.IsPublic || f.IsDefined(typeof(SerializeField))))
						yield return f;
		}

		static void CopyFields(Object source, Object target, Dictionary<Object, Object> map)
		{
			foreach (var f in SerializedFields(source.GetType()))
				f.SetValue(target, Remap(f.GetValue(source), map));
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o && map.TryGetValue(o, out var mapped)) return mapped;
			if (value is Array array && typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
			{
				var copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++) copy.SetValue(Remap(array.GetValue(i), map), i);
				return copy;
			}
			// Other values, such as lists and plain serializable class instances, are shared by
			// reference with the clone here, whereas Unity's Instantiate copies them.
			return value;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public static class SceneManager
	{
		public static void LoadScene(string sceneName) => Engine.LoadScene(sceneName);
		public static Scene GetActiveScene() => new Scene { name = Engine.sceneName };
	}
}
