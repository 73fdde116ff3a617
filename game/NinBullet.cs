/*
 * Moves a short-lived projectile right at 10 units per second and removes it after 0.7 seconds,
 * which is about 7 units of travel, or sooner if it passes x = ±140. Hitting PinkCastle deals the
 * static Dam value through CastleGen.AttackPinkCastle, so all projectiles share the same damage.
 * Castles is looked up only in Main.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
 
[System.Serializable]
public class NinBullet : MonoBehaviour
{
	[System.NonSerialized]
	public static int Dir;
	[System.NonSerialized]
	public static int Dam;
	private CastleGen Castles;

	public  void Start()
	{
		StartCoroutine("Die");
	}

	public  void FixedUpdate()
	{
		GetComponent<Rigidbody>().position = GetComponent<Rigidbody>().position + Vector3.right * 10 * Time.deltaTime;
		// Tagging itself "Ninja" lets other projectiles of this kind recognize it and ignore it in
		// OnCollisionEnter.
		tag = "Ninja";
		if(transform.position.x > 140 || transform.position.x < -140)
			Destroy(gameObject, 0);
	}

	public  IEnumerator Die()
	{
		yield return new WaitForSeconds(0.7f);
		Destroy(gameObject, 0);
	}

	public  void OnCollisionEnter( Collision Col  )
	{
		if(Col.gameObject.name == "PinkCastle")
			Castles.AttackPinkCastle(Dam);
	
		// Later contacts with fellow projectiles, the BlueCastle and the StoneWall are turned off,
		// so the projectile passes through them.
		if(Col.gameObject.tag == "Ninja" || Col.gameObject.name == "BlueCastle" || Col.gameObject.name == "StoneWall")
			Physics.IgnoreCollision(GetComponent<Collider>(), Col.collider);
	}

	public  void Main()
	{
		Castles = GameObject.Find("CastleGenerator").GetComponent<CastleGen>();
	}
}
