/*
 * Fills two labels with localized results text and calls EveryplayScript.Share whenever this
 * object's collider is clicked.
 */
using System;
using UnityEngine;

[Serializable]
public class EveryplayStop : MonoBehaviour
{
	public TextMesh Top;
	public TextMesh Bot;

	public void Start()
	{
		Top.text = ResultsLanguage.thisLanguageManager.GetTextValue("Results.EveryTop");
		Bot.text = ResultsLanguage.thisLanguageManager.GetTextValue("Results.EveryBot");
	}

	public void Update()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		if (GetComponent<Collider>().Raycast(ray, out hit, 100) && Input.GetButtonDown("Fire1"))
		{
			Debug.Log("Run");
			EveryplayScript.Share();
		}
	}

	public void Main()
	{
	}
}
