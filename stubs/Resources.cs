// Stand-in for the engine's Resources: loads the assets of game/Resources, copied next to the
// program, by name. A .txt file comes back as a TextAsset; a .json file is a prefab, read into objects
// that stay out of the scene until they are instantiated.
//
// Prefab file: { "name": "...", "tag": "...", "active": true, "components": { "TypeName": { "field": value } },
// "children": [ same shape ] }. A value is a number, string or bool; [x, y, z] for a Vector3; a string for
// a Sprite (its name); a number for an AudioClip (its length); { "ref": "path" } for an object inside the
// prefab ("" the root, "Yes" or "Yes/Inner" a child), given as the GameObject or the field type's component.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	public static class Resources
	{
		internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

		public static string Folder => Path.Combine(AppContext.BaseDirectory, "Resources");

		public static Object Load(string path) => Load(path, typeof(Object));

		public static Object Load(string path, Type systemTypeInstance)
		{
			if (!cache.TryGetValue(path, out var asset))
			{
				string file = Path.Combine(Folder, path);
				if (File.Exists(file + ".txt")) asset = new TextAsset { name = path, text = File.ReadAllText(file + ".txt") };
				else if (File.Exists(file + ".json")) asset = ReadPrefab(File.ReadAllText(file + ".json"));
				else return null;
				cache[path] = asset;
			}
			if (asset is GameObject go && typeof(Component).IsAssignableFrom(systemTypeInstance)) return go.GetComponent(systemTypeInstance);
			return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
		}

		static GameObject ReadPrefab(string json)
		{
			var links = new List<Action<GameObject>>();
			var root = Build(JsonDocument.Parse(json).RootElement, links);
			foreach (var link in links) link(root);
			return Engine.Prefab(root);
		}

		static GameObject Build(JsonElement e, List<Action<GameObject>> links)
		{
			var go = new GameObject(e.TryGetProperty("name", out var n) ? n.GetString() : "GameObject");
			if (e.TryGetProperty("tag", out var tag)) go.tag = tag.GetString();
			if (e.TryGetProperty("active", out var active)) go.SetActive(active.GetBoolean());
			if (e.TryGetProperty("components", out var components))
				foreach (var c in components.EnumerateObject())
				{
					var type = FindType(c.Name);
					var component = type == typeof(Transform) ? go.transform : go.AddComponent(type);
					foreach (var field in c.Value.EnumerateObject())
					{
						var f = Engine.SerializedFields(type).First(x => x.Name == field.Name);
						if (field.Value.ValueKind == JsonValueKind.Object && field.Value.TryGetProperty("ref", out var path))
							links.Add(root => f.SetValue(component, Reference(root, path.GetString(), f.FieldType)));
						else
							f.SetValue(component, Value(field.Value, f.FieldType));
					}
				}
			if (e.TryGetProperty("children", out var children))
				foreach (var child in children.EnumerateArray())
					Build(child, links).transform.parent = go.transform;
			return go;
		}

		static object Value(JsonElement v, Type type)
		{
			if (type == typeof(Vector3)) { var a = v.EnumerateArray().Select(x => x.GetSingle()).ToArray(); return new Vector3(a[0], a[1], a[2]); }
			if (type == typeof(Sprite)) return new Sprite(v.GetString());
			if (type == typeof(AudioClip)) return new AudioClip { length = v.GetSingle() };
			return v.Deserialize(type);
		}

		static object Reference(GameObject root, string path, Type type)
		{
			var go = root;
			foreach (var part in path.Split('/', StringSplitOptions.RemoveEmptyEntries))
				go = go.transform.children.Select(t => t.gameObject).First(x => x.name == part);
			return type == typeof(GameObject) ? go : go.GetComponent(type);
		}

		static Type FindType(string name)
		{
			if (!types.TryGetValue(name, out var type))
				types[name] = type = AppDomain.CurrentDomain.GetAssemblies()
					.SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException x) { return x.Types.Where(t => t != null); } })
					.First(t => t.Name == name && typeof(Component).IsAssignableFrom(t));
			return type;
		}
	}
}
