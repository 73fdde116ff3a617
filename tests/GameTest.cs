using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Ads;
using Purchasing;
using Recording;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test begins from a clean engine: no objects, empty PlayerPrefs in a temporary file, time
/// scale 1, the game's static state at its defaults; it fails if a script threw inside the loop.</summary>
public abstract class GameTest : IDisposable
{
	protected readonly List<string> Log = new List<string>();
	readonly string prefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");

	static readonly Type[] StaticState =
	{
		typeof(Variables), typeof(CastleGen), typeof(PauseMenu), typeof(Tutorial), typeof(Upgrades), typeof(Stonewall),
		typeof(UpgradesBut), typeof(NinBullet), typeof(OniBullet), typeof(DragonFire), typeof(Ninja), typeof(Oni), typeof(NinjaGen),
	};

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefsFile);
		Begin("");
		foreach (var type in StaticState)
			foreach (var f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsInitOnly && !f.IsLiteral) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
		GameServices.Reset();
		Recorder.Reset();
		AdService.Reset();
		Store.Billing = productId => false;
		Application.logMessageReceived += OnLog;
	}

	public void Dispose()
	{
		Application.logMessageReceived -= OnLog;
		File.Delete(prefsFile);
		Assert.Empty(Engine.Exceptions);
	}

	void OnLog(string message, string stackTrace, LogType type) => Log.Add(message);

	/// <summary>Starts a scene: a clean engine whose active scene has the given name (PlayerPrefs stay).</summary>
	protected internal static void Begin(string scene)
	{
		Engine.Reset(scene);
		UnityEngine.Random.InitState(7);
	}

	protected static GameObject Make(string name, float x = 0, float z = 0)
	{
		var go = new GameObject(name);
		go.transform.position = new Vector3(x, 0, z);
		return go;
	}

	/// <summary>An object with a box collider that a click at (x, z) hits, holding the script T.</summary>
	protected static T Button<T>(string name, float x, float z) where T : Component
	{
		var go = Make(name, x, z);
		go.AddComponent<Collider>().size = new Vector3(2, 1, 2);
		return go.AddComponent<T>();
	}

	protected static TextMesh Text(string name) => Make(name).AddComponent<TextMesh>();

	/// <summary>Presses Fire1 over the world point (x, z) for one step, then lets go.</summary>
	protected static void Click(float x, float z)
	{
		Input.mousePosition = new Vector3(x, z, 0);
		Input.SetButton("Fire1", true);
		Engine.Step();
		Input.SetButton("Fire1", false);
	}

	/// <summary>Holds Fire1 over the world point (x, z) for the given seconds, then lets go.</summary>
	protected static void Hold(float x, float z, float seconds)
	{
		Input.mousePosition = new Vector3(x, z, 0);
		Input.SetButton("Fire1", true);
		Engine.Run(seconds);
		Input.SetButton("Fire1", false);
	}

	protected static void Key(KeyCode key)
	{
		Input.SetKey(key, true);
		Engine.Step();
		Input.SetKey(key, false);
	}

	protected static string Message()
	{
		var board = GameObject.Find("Message(Clone)");
		return board == null ? null : board.GetComponent<TextMesh>().text;
	}
}
