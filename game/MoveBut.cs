/*
 * Scrolls the Cube object left or right while the player holds the button, and shows a localized
 * movement hint until the first press. The hint is shown only when the saved Tutorial value is 0.
 * The first press sets Tutorial.Left or Tutorial.Right and starts FadeOut on the sprite. FadeOut
 * clears Variables.Pause when it finishes.
 */
using UnityEngine;
using System; 
using System.Collections.Generic; 
using System.Collections;
using Random = UnityEngine.Random; 

[Serializable]
public class MoveBut : MonoBehaviour
{
	public GameObject Cube;
	public string Dir;
	public TextMesh MoveTop;
	public TextMesh MoveBot;
	public SpriteRenderer Sprite;
	private bool Show;

	public void Start()
	{
		if(PlayerPrefs.GetInt("Tutorial") == 0)
			Show = true;
		else
			Show = false;
	}
 
	 public void FixedUpdate()
	 {
		if(Show)
		{
			MoveTop.text = GameLanguage.thisLanguageManager.GetTextValue("Game.MoveTop");
			MoveBot.text = GameLanguage.thisLanguageManager.GetTextValue("Game.MoveBot");
		}
		else
		{
			MoveTop.text = string.Empty;
			MoveBot.text = string.Empty;
		}
	
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit = new RaycastHit();
		
		// GetButton is true for as long as the button is held, so Cube moves 1 unit every physics
		// step, and not at all while Variables.Movement is set.
		if(GetComponent<Collider>().Raycast(ray, out hit, 100.0F) && Input.GetButton("Fire1") && !Variables.Movement)
		{
			if(Show)
				StartCoroutine(FadeOut(1));
			
			if(Dir == "Left")
			{
				Tutorial.Left = true;
				// Movement stops at the edge: starting from whole-number positions, Cube stops at
				// -32 on the left and at 32 on the right.
				if(Cube.transform.position.x > -32)
				{	
					Vector3 pos = Cube.transform.position;
					pos.x = Cube.transform.position.x - 1;
					Cube.transform.position = pos;
				}
			}
		
			if(Dir == "Right")
			{
				Tutorial.Right = true;
				if(Cube.transform.position.x < 32)
				{	
					Vector3 pos = Cube.transform.position;
					pos.x = Cube.transform.position.x + 1;
					Cube.transform.position = pos;
				}
			}

			// Show is cleared after the coroutine starts, so FadeOut runs once and the hint text
			// blanks from the next step on.
			Show = false;
		}
	 }

	public IEnumerator FadeOut(float time)
	{
	    float originalTime = time;
	    
	    while(time >= 0)
	    {
	        time -= Time.deltaTime;
	        // The alpha follows time/originalTime, so it falls from 1 to 0 over time seconds; with
	        // time = 1, after 0.5 s the alpha is about 0.5.
	        Sprite.color = Color.Lerp(new Color(1, 1, 1, 0), new Color(1, 1, 1, 1), time/originalTime);
	        yield return null;
	    }

		Variables.Pause = false;
	}
}
