/*
 * Destroys its object Tim seconds after its first Update.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TimedDeath : MonoBehaviour {

public float Tim;

public virtual void  Start (){
}

public virtual void  Update (){
// A new coroutine starts every frame, but each reads Tim as it starts, and the earliest one to
// finish destroys the object.
StartCoroutine("Die");
}

public virtual IEnumerator Die(){
yield return new WaitForSeconds(Tim);
Destroy(this.gameObject, 0);
}

public virtual void Main () {}
}
