/*
 * Shows this object's sprite only when the saved Level is 29; otherwise its enabled state stays as
 * set in the scene.
 */
using System; 
using Random = UnityEngine.Random; 
using UnityEngine;
 
[Serializable]
public class Mystery : MonoBehaviour
{
	public void Start()
	{
		if(PlayerPrefs.GetInt("Level") == 29)
			GetComponent<Transform>().GetComponent<SpriteRenderer>().enabled = true;
	}
}
