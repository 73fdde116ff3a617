/*
 * Moves a fire projectile diagonally left and back at 10 units per second on each axis. It is
 * destroyed after 0.5 s, on leaving x ±140 or the z range -10 to 6, or 0.3 s after touching a
 * "Ninja".
 */
using System;
using UnityEngine;

[Serializable]
public class DragonFire : MonoBehaviour
{
	[NonSerialized]
	public static int Dir;
	[NonSerialized]
	public static int Dam;
	private CastleGen Castles;

	public void Start()
	{
		Destroy(gameObject, 0.5f);
	}

	public void FixedUpdate()
	{
		GetComponent<Rigidbody>().position += Vector3.left * 10 * Time.deltaTime;
		GetComponent<Rigidbody>().position += Vector3.back * 10 * Time.deltaTime;
		if (transform.position.x > 140 || transform.position.x < -140 || transform.position.z < -10 || transform.position.z > 6)
			Destroy(gameObject, 0);
	}

	public void OnCollisionEnter(Collision Col)
	{
		if (Col.gameObject.tag == "Ninja")
		{
			Destroy(gameObject, 0.3f);
			// Ignoring the collision keeps the fire from hitting the same ninja again during its
			// remaining 0.3 s.
			Physics.IgnoreCollision(GetComponent<Collider>(), Col.collider);
		}
	}

	public void Main()
	{
		Castles = GameObject.Find("CastleGenerator").GetComponent<CastleGen>();
	}
}
