/*
 * A half-second projectile that slides left at 11 units per second. It is removed early if it
 * leaves the x ±140 or z -10..6 bounds, or if its physics velocity turns leftward.
 */
using System;
using System.Collections; using System.Collections.Generic; using UnityEngine;
[Serializable]
public class OniArrow : MonoBehaviour
{
    public virtual void Start()
    {
        Destroy(gameObject, 0.5F);
    }

    public virtual void FixedUpdate()
    {
        GetComponent<Rigidbody>().position = GetComponent<Rigidbody>().position + Vector3.left * 11 * Time.deltaTime;
        if (transform.position.x > 140 || transform.position.x < -140 || transform.position.z < -10 || transform.position.z > 6)
            Destroy(gameObject, 0);
        if (GetComponent<Rigidbody>().velocity.x < 0) Destroy(gameObject, 0);
    }

    public virtual void Main()
    {
    }
}
