/*
 * Runs a scripted first-level tutorial that shows localized hints on a text mesh, shows and hides
 * hint sprites and arrows, and waits on game flags between steps. Start hides all hints when the
 * saved Tutorial value is 1 or the level is not 1. Update starts the TutorialLevel coroutine once,
 * when level 1 sets Variables.TPause while that value is still 0, and latches the static Left,
 * Right and Ninja flags into private copies that the coroutine polls. Main caches the Back object
 * and both arrows by name for the coroutine to move. The coroutine ends by granting a diamond,
 * saving Tutorial as 1 and starting FadeOut, which fades BSprite and SSprite out and then clears
 * Variables.Pause.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Tutorial : MonoBehaviour
{
	public GameObject Cube;
	public SpriteRenderer BSprite;
	public SpriteRenderer SSprite;
	public SpriteRenderer PBASprite;
	public SpriteRenderer NBASprite;
	public SpriteRenderer LSprite;
	public SpriteRenderer RSprite;
	public GameObject NBAObject;
	public TextMesh WWords;
	public GameObject OniG;
	/// <summary>
	/// Length in seconds of the closing fade, handed to FadeOut when the tutorial ends.
	/// </summary>
	public float time;
	[System.NonSerialized]
	public static bool Left;
	[System.NonSerialized]
	public static bool Right;
	[System.NonSerialized]
	public static bool Ninja;
	/// <summary>
	/// Saved level number read in Start; only level 1 can run the tutorial.
	/// </summary>
	private int Level;
	/// <summary>
	/// Set as soon as the coroutine is started, so Update starts it only once per component.
	/// </summary>
	private bool Played;
	/// <summary>
	/// Latched copies of the static flags, polled by the coroutine's wait loops.
	/// </summary>
	private bool TLeft;
	private bool TRight;
	private bool TNinja;
	private GameObject NArrow;
	private GameObject PArrow;
	private GameObject Coin;
	private GameObject Back;
	public virtual void Start ()
	{
		Level = PlayerPrefs.GetInt ("Level");
		// Tutorial not done but this is not level 1: hide every hint and clear Movement, leaving
		// Variables.Tutorial untouched.
		if (PlayerPrefs.GetInt ("Tutorial") == 0 && Level != 1) {
			BSprite.color = new Color (1, 1, 1, 0);
			SSprite.color = new Color (1, 1, 1, 0);
			PBASprite.color = new Color (1, 1, 1, 0);
			NBASprite.color = new Color (1, 1, 1, 0);
			LSprite.color = new Color (1, 1, 1, 0);
			RSprite.color = new Color (1, 1, 1, 0);
			WWords.text = string.Empty;
			Variables.Movement = false;
		}
		// Tutorial already finished: hide the same hints and also clear Variables.Tutorial. On
		// level 1 with Tutorial 0 neither branch runs, so the hints stay visible for the
		// coroutine.
		if (PlayerPrefs.GetInt ("Tutorial") == 1) {
			BSprite.color = new Color (1, 1, 1, 0);
			SSprite.color = new Color (1, 1, 1, 0);
			PBASprite.color = new Color (1, 1, 1, 0);
			NBASprite.color = new Color (1, 1, 1, 0);
			LSprite.color = new Color (1, 1, 1, 0);
			RSprite.color = new Color (1, 1, 1, 0);
			WWords.text = string.Empty;
			Variables.Movement = false;
			Variables.Tutorial = false;
		}
	}
	
	public virtual void Update ()
	{
		if (Level == 1 && Variables.TPause == true && Played == false && PlayerPrefs.GetInt ("Tutorial") == 0) {
			StartCoroutine (TutorialLevel ());
			Played = true;
		}
		// Both copies follow the statics every frame until one frame sees both true; after that
		// they stop updating and stay true, so Left and Right must be true in the same frame.
		if (TLeft == false || TRight == false) {
			TLeft = Left;
			TRight = Right;
		}
		// Once Ninja is seen true, TNinja stays true and Ninja is no longer read.
		if (TNinja == false)
			TNinja = Ninja;
	}
	
	public virtual IEnumerator FadeOut (float time)
	{
		float originalTime = time;
		// Alpha follows time / originalTime: with time 2 it is 1 at the start, 0.5 after one
		// second, and 0 on the last pass once time goes negative, because Color.Lerp clamps t.
		// Pause is released only after the loop ends.
		while (time >= 0) {
			time -= Time.deltaTime;
			BSprite.color = Color.Lerp (new Color (1, 1, 1, 0), new Color (1, 1, 1, 1), time / originalTime);
			SSprite.color = Color.Lerp (new Color (1, 1, 1, 0), new Color (1, 1, 1, 1), time / originalTime);
			WWords.text = string.Empty;
			yield return null;
		}
		Variables.Pause = false;
	}
	
	public virtual IEnumerator TutorialLevel ()
	{
		Variables.Tutorial = true;
		Variables.Movement = true;
		PBASprite.color = new Color (1, 1, 1, 0);
		NBASprite.color = new Color (1, 1, 1, 0);
		Back.transform.position = new Vector3 (Cube.transform.position.x, Cube.transform.position.y + 7, Cube.transform.position.z + 40);
		WWords.text = GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial11") + "\n" + GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial12") + "\n" + GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial13");
		// The first hint stays six seconds in total before the movement hint replaces it.
		yield return new WaitForSeconds (5);
		yield return new WaitForSeconds (1);
		WWords.text = GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial21") + "\n" + GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial22") + "\n" + GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial23");
		// Movement is cleared while the loop below polls every 0.1 s for the latched Left and
		// Right to be set together.
		Variables.Movement = false;
		while (TLeft == false || TRight == false)
			yield return new WaitForSeconds (0.1f);
		yield return new WaitForSeconds (1);
		// Cube jumps to x = -32, and Back is placed 12 to its right, 7 up and 40 further in z.
		Cube.transform.position = new Vector3 (-32, Cube.transform.position.y, Cube.transform.position.z);
		Back.transform.position = new Vector3 (Cube.transform.position.x + 12, Cube.transform.position.y + 7, Cube.transform.position.z + 40);
		Variables.Movement = true;
		PBASprite.color = new Color (1, 1, 1, 1);
		WWords.text = GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial31") + "\n" + GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial32") + "\n" + GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial33");
		yield return new WaitForSeconds (5);
		PBASprite.color = new Color (1, 1, 1, 0);
		yield return new WaitForSeconds (1);
		NBASprite.color = new Color (1, 1, 1, 1);
		WWords.text = GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial41") + "\n" + GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial42") + "\n" + GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial43");
		Variables.Coins = 25;
		while (TNinja == false)
			yield return new WaitForSeconds (0.1f);
		Back.transform.position = new Vector3 (Cube.transform.position.x, Cube.transform.position.y + 7, Cube.transform.position.z + 50);
		// The clone is renamed because Instantiate gives it a (Clone) suffix; the wait loop below
		// finds it by the name OniT and ends once no active object carries it.
		GameObject Spawned = Object.Instantiate (OniG, new Vector3 (6, 2, -4), Quaternion.Euler (90, 0, 0));
		Spawned.name = "OniT";
		Spawned.GetComponent<Oni>().Num = 99;
		NBASprite.color = new Color (1, 1, 1, 0);
		while (GameObject.Find ("OniT"))
			yield return new WaitForSeconds (0.1f);
		// Removes the object named Sword, then takes the first active object tagged Coin and puts
		// the arrow over it at the same x and 5 further in z.
		Object.Destroy (GameObject.Find ("Sword"), 0);
		Coin = GameObject.FindGameObjectWithTag ("Coin");
		NBASprite.color = new Color (1, 1, 1, 1);
		NArrow.transform.position = new Vector3 (Coin.transform.position.x, NArrow.transform.position.y, NArrow.transform.position.z);
		NArrow.transform.position = new Vector3 (NArrow.transform.position.x, NArrow.transform.position.y, Coin.transform.position.z + 5);
		WWords.text = GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial51") + "\n" + GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial52") + "\n" + GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial53");
		// Polls until the coin is destroyed, since a destroyed UnityEngine.Object converts to
		// false.
		while (Coin)
			yield return new WaitForSeconds (0.1f);
		NBASprite.color = new Color (1, 1, 1, 0);
		yield return new WaitForSeconds (2);
		WWords.text = GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial61") + "\n" + GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial62");
		Cube.transform.position = new Vector3 (32, Cube.transform.position.y, Cube.transform.position.z);
		PBASprite.color = new Color (1, 1, 1, 1);
		PArrow.transform.position = new Vector3 (40, PArrow.transform.position.y, PArrow.transform.position.z);
		yield return new WaitForSeconds (5);
		PBASprite.color = new Color (1, 1, 1, 0);
		WWords.text = GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial71") + "\n" + GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial72") + "\n" + GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial73");
		NBASprite.color = new Color (1, 1, 1, 1);
		// A negative x scale mirrors NBAObject horizontally; it is set back to 1 five seconds
		// later.
		NBAObject.transform.localScale = new Vector3 (-1, 1, 1);
		NArrow.transform.position = new Vector3 (5, 6, 11);
		yield return new WaitForSeconds (5);
		Cube.transform.position = new Vector3 (-32, Cube.transform.position.y, Cube.transform.position.z);
		WWords.text = GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial81") + "\n" + GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial82") + "\n" + GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial83");
		NBAObject.transform.localScale = new Vector3 (1, 1, 1);
		NArrow.transform.position = new Vector3 (-51.5f, 6, -7);
		yield return new WaitForSeconds (5);
		NBASprite.color = new Color (1, 1, 1, 0);
		WWords.text = GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial91") + "\n" + GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial92");
		// The diamond is added to the running Variables.Diamo and to the saved Diamonds value;
		// saving Tutorial as 1 makes later Starts hide the hints and Update never restart the
		// coroutine.
		Variables.Diamo += 1;
		PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") + 1);
		PlayerPrefs.SetInt ("Tutorial", 1);
		yield return new WaitForSeconds (5);
		Variables.Tutorial = false;
		Variables.Movement = false;
		// FadeOut runs as its own coroutine; this one ends right after starting it.
		StartCoroutine (FadeOut (time));
	}

	/// <summary>
	/// GameObject.Find returns only active objects, so Back and both arrows must exist and be
	/// active when Main runs.
	/// </summary>
	public virtual void Main ()
	{
		Back = GameObject.Find ("Back");
		NArrow = GameObject.Find ("NBlueArrow");
		PArrow = GameObject.Find ("PBlueArrow");
	}
}
