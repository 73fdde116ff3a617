/*
 * On first load only, moves the sprite to z 0 at full opacity and sets Variables.Pause. After
 * three seconds it fades the sprite out, then clears the pause.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LogoScreen : MonoBehaviour
{
	public SpriteRenderer sprite;
	public float time;
	public virtual void Main()
	{
	}

	public virtual void Start()
	{
		if (!Variables.FirstLoad)
		{
			Vector3 position = transform.position;
			position.z = 0;
			transform.position = position;
			sprite.color = new Color(1, 1, 1, 1);
			StartCoroutine(FadeOut(time));
			Variables.Pause = true;
			Variables.FirstLoad = true;
		}
	}

	public virtual void Update()
	{
	}

	public virtual IEnumerator FadeOut(float time)
	{
		yield return new WaitForSeconds(3);
		float originalTime = time;
		while (time >= 0)
		{
			time -= Time.deltaTime;
			// time / originalTime falls from 1 toward 0, so with time 2 the alpha is 0.5 after one
			// second of fading.
			sprite.color = Color.Lerp(new Color(1, 1, 1, 0), new Color(1, 1, 1, 1), time / originalTime);
			yield return null;
		}
		Variables.Pause = false;
	}
}
