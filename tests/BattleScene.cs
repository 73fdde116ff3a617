/*
 * Builds the GameLevel scene and the ninja, oni, coin and projectile prefabs in code, so battle
 * tests need no asset files. Unit and projectile prefabs share the Body helper: a sprite named
 * like the object, a Rigidbody and a sized Collider. Each finished prefab goes through
 * Engine.Prefab. Build creates the scene objects and returns the CastleGen, whose bars and
 * materials the tests read back.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>Builds the objects of the "GameLevel" scene and the prefabs that the scene hands to the scripts.</summary>
public static class BattleScene
{
	/// <summary>
	/// These materials are shared by every prefab and by CastleGen, so tests can use Assert.Same to
	/// check which colour a health bar took.
	/// </summary>
	public static readonly Material Gre = new Material("Green"), Yel = new Material("Yellow"), Red = new Material("Red");

	static AudioClip[] Clips => new[] { new AudioClip { length = 0.2f } };

	/// <summary>
	/// Numbers frames from 1, for example Frames("SwordWalk", 2) gives SwordWalk1 and SwordWalk2.
	/// </summary>
	static string[] Frames(string prefix, int count) => Enumerable.Range(1, count).Select(i => prefix + i).ToArray();

	static GameObject Body(string name, string tag, Vector3 size)
	{
		var go = new GameObject(name) { tag = tag };
		go.AddComponent<SpriteRenderer>().sprite = new Sprite(name);
		go.AddComponent<Rigidbody>();
		go.AddComponent<Collider>().size = size;
		return go;
	}

	/// <summary>
	/// Every unit gets a 12 by 10 by 12 collider. The first state enumerated becomes the Animator's
	/// entry state, because SetFrames fills entry only while it is null.
	/// </summary>
	static GameObject Unit(string name, string tag, Dictionary<string, string[]> states)
	{
		var go = Body(name, tag, new Vector3(12, 10, 12));
		var animator = go.AddComponent<Animator>();
		foreach (var s in states) animator.SetFrames(s.Key, s.Value);
		return go;
	}

	/// <summary>
	/// The bar is a child named "HealthBar" under its owner.
	/// </summary>
	static LineRenderer Bar(GameObject owner)
	{
		var bar = new GameObject("HealthBar").AddComponent<LineRenderer>();
		bar.transform.parent = owner.transform;
		return bar;
	}

	/// <summary>
	/// A 1 by 1 by 1 body carrying script T, handed to Engine.Prefab like the other prefabs.
	/// </summary>
	public static GameObject Projectile<T>(string name, string tag) where T : MonoBehaviour
	{
		var go = Body(name, tag, new Vector3(1, 1, 1));
		go.AddComponent<T>();
		return Engine.Prefab(go);
	}

	public static GameObject CoinPrefab()
	{
		var go = new GameObject("Coin") { tag = "Coin" };
		var coin = go.AddComponent<Coin>();
		coin.Type = "Coin";
		coin.Dia = go.AddComponent<SpriteRenderer>();
		coin.anim = go.AddComponent<Animator>();
		coin.Ting = new AudioClip { length = 0.2f };
		// A 3 by 3 by 3 collider gives a click at the coin's x and z something to hit.
		go.AddComponent<Collider>().size = new Vector3(3, 3, 3);
		return Engine.Prefab(go);
	}

	public static GameObject NinjaPrefab()
	{
		var go = Unit("BlueNinja", "Ninja", new Dictionary<string, string[]>
		{
			["SwordWalkOne"] = Frames("SwordWalk", 2),
			["SwordWalkTwo"] = Frames("SwordWalkTwo", 2),
			["SwordAttOne"] = Frames("SwordLevelOneAtt", 4),
			["SwordAttTwo"] = Frames("SwordLevelTwoAtt", 4),
		});
		var ninja = go.AddComponent<Ninja>();
		ninja.Tex = go.GetComponent<SpriteRenderer>();
		ninja.anim = go.GetComponent<Animator>();
		ninja.HBar = Bar(go);
		(ninja.Gre, ninja.Yel, ninja.Red) = (Gre, Yel, Red);
		ninja.Part = Engine.Prefab(new GameObject("Smoke")).AddComponent<ParticleSystem>();
		ninja.Bull = Projectile<NinBullet>("NinBullet", "Untagged");
		ninja.NSBull = Projectile<NinjaStar>("NinjaStar", "Untagged");
		ninja.NABull = Projectile<NinjaStar>("NinjaArrow", "Untagged");
		ninja.Sword = ninja.Nun = ninja.Star = ninja.Long = ninja.Wood = ninja.Chain = ninja.Sai = ninja.Hand = Clips;
		// The projectile and smoke prefabs above were registered on their own before the ninja
		// itself is.
		return Engine.Prefab(go);
	}

	public static GameObject OniPrefab()
	{
		var go = Unit("PinkOni", "Oni", new Dictionary<string, string[]>
		{
			["EyeWalkOne"] = Frames("EyeWalk", 2),
			["EyeWalkThree"] = Frames("EyeWalkThree", 2),
			["EyeAttOne"] = Frames("EyeAttackLevelOne", 6),
			["EyeAttThree"] = Frames("EyeAttackLevelThree", 6),
			["DragonWalkOne"] = Frames("DragonWalk", 2),
			["DragonAttOne"] = Frames("DragonAttackLevelOne", 6),
		});
		var oni = go.AddComponent<Oni>();
		oni.Speed = 5;
		oni.Tex = go.GetComponent<SpriteRenderer>();
		oni.anim = go.GetComponent<Animator>();
		oni.HBar = Bar(go);
		(oni.Gre, oni.Yel, oni.Red) = (Gre, Yel, Red);
		oni.Coin = CoinPrefab();
		oni.Bull = Projectile<OniBullet>("OniBullet", "OniBullet");
		oni.DBull = Projectile<DragonFire>("DragonFire", "OniBullet");
		oni.OArr = Projectile<OniArrow>("OniArrow", "OniBullet");
		return Engine.Prefab(go);
	}

	public static GameObject Castle(string name, string tag, float x)
	{
		var go = new GameObject(name) { tag = tag };
		// Castles sit at height 2 with a 20 by 20 by 30 collider. For example, the blue castle at
		// -55 spans x from -65 to -45.
		go.transform.position = new Vector3(x, 2, 0);
		go.AddComponent<Collider>().size = new Vector3(20, 20, 30);
		return go;
	}

	/// <summary>The castles, the GUI, the texts and the CastleGenerator; the blue castle is the ninjas' first
	/// "Ninja" and the pink castle is the oni's, as the scene tags them.</summary>
	public static CastleGen Build()
	{
		// The scene is begun before any object is made; later tests compare Engine.ActiveScene
		// with this name.
		GameTest.Begin("GameLevel");
		Castle("BlueCastle", "Ninja", -55);
		Castle("PinkCastle", "Oni", 60);
		new GameObject("GUI");
		new GameObject("ScoreText").AddComponent<TextMesh>();
		new GameObject("SkillText").AddComponent<TextMesh>();
		new GameObject("POutline").AddComponent<SpriteRenderer>();
		new GameObject("BOutline").AddComponent<SpriteRenderer>();
		new GameObject("BTopLeft").AddComponent<CoinGen>();
		// LeftBox at (-40, 0, 20) is the place clicked coins are expected to fly to.
		new GameObject("LeftBox").transform.position = new Vector3(-40, 0, 20);
		var castles = new GameObject("CastleGenerator").AddComponent<CastleGen>();
		// Two bars on the generator, assigned in the order pink, then blue.
		castles.PinkBar = Bar(castles.gameObject);
		castles.BlueBar = Bar(castles.gameObject);
		(castles.Gre, castles.Yel, castles.Red) = (Gre, Yel, Red);
		castles.Music = castles.gameObject.AddComponent<AudioSource>();
		return castles;
	}
}
