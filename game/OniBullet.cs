/*
 * A leftward bullet spawned by Oni.Attack that lives at most half a second via the Die coroutine.
 * Its damage comes from the static Dam, shared by all instances and overwritten on every Attack. A
 * hit on the stone wall spends the bullet. A hit on the blue castle damages it but leaves the
 * bullet alive until Die.
 */
using System;
using System.Collections; using System.Collections.Generic; using UnityEngine;
[Serializable]
public class OniBullet : MonoBehaviour
{
    [NonSerialized]
    public static int Dir;
    [NonSerialized]
    public static int Dam;
    private CastleGen Castles;

    public virtual void Start()
    {
        StartCoroutine("Die");
    }

    public virtual void FixedUpdate()
    {
        GetComponent<Rigidbody>().position = GetComponent<Rigidbody>().position + Vector3.left * 10 * Time.deltaTime;
        // Retagged every step so Oni units ignore collisions with it.
        tag = "Oni";
        if (transform.position.x > 140 || transform.position.x < -140)
            Destroy(gameObject, 0);
    }

    public virtual IEnumerator Die()
    {
        yield return new WaitForSeconds(0.5F);
        Destroy(gameObject, 0);
    }

    public virtual void OnCollisionEnter(Collision Col)
    {
        if (Col.gameObject.name == "BlueCastle") Castles.AttackBlueCastle(Dam);
        if (Col.gameObject.name == "StoneWall")
        {
            // Stonewall.Health is static, so it is modified directly without finding the wall
            // component.
            Stonewall.Health -= Dam;
            Destroy(gameObject, 0);
        }
    }

    public virtual void Main()
    {
        Castles = GameObject.Find("CastleGenerator").GetComponent<CastleGen>();
    }
}
