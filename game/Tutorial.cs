[System.Serializable]
public class Tutorial : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject Cube;
	public UnityEngine.SpriteRenderer BSprite;
	public UnityEngine.SpriteRenderer SSprite;
	public UnityEngine.SpriteRenderer PBASprite;
	public UnityEngine.SpriteRenderer NBASprite;
	public UnityEngine.SpriteRenderer LSprite;
	public UnityEngine.SpriteRenderer RSprite;
	public UnityEngine.GameObject NBAObject;
	public UnityEngine.TextMesh WWords;
	public UnityEngine.GameObject OniG;
	public float time;
	[System.NonSerialized]
	public static bool Left;
	[System.NonSerialized]
	public static bool Right;
	[System.NonSerialized]
	public static bool Ninja;
	private int Level;
	private bool Played;
	private bool TLeft;
	private bool TRight;
	private bool TNinja;
	private UnityEngine.GameObject NArrow;
	private UnityEngine.GameObject PArrow;
	private UnityEngine.GameObject Coin;
	private UnityEngine.GameObject Back;
	public Tutorial ()
	{
	}
	
	public virtual void Start ()
	{
		Level = UnityEngine.PlayerPrefs.GetInt ("Level");
		if (UnityEngine.PlayerPrefs.GetInt ("Tutorial") == 0 && Level != 1) {
			BSprite.color = new UnityEngine.Color (1, 1, 1, 0);
			SSprite.color = new UnityEngine.Color (1, 1, 1, 0);
			PBASprite.color = new UnityEngine.Color (1, 1, 1, 0);
			NBASprite.color = new UnityEngine.Color (1, 1, 1, 0);
			LSprite.color = new UnityEngine.Color (1, 1, 1, 0);
			RSprite.color = new UnityEngine.Color (1, 1, 1, 0);
			WWords.text = string.Empty;
			Variables.Movement = false;
		}
		if (UnityEngine.PlayerPrefs.GetInt ("Tutorial") == 1) {
			BSprite.color = new UnityEngine.Color (1, 1, 1, 0);
			SSprite.color = new UnityEngine.Color (1, 1, 1, 0);
			PBASprite.color = new UnityEngine.Color (1, 1, 1, 0);
			NBASprite.color = new UnityEngine.Color (1, 1, 1, 0);
			LSprite.color = new UnityEngine.Color (1, 1, 1, 0);
			RSprite.color = new UnityEngine.Color (1, 1, 1, 0);
			WWords.text = string.Empty;
			Variables.Movement = false;
			Variables.Tutorial = false;
		}
	}
	
	public virtual void Update ()
	{
		if (Level == 1 && Variables.TPause == true && Played == false && UnityEngine.PlayerPrefs.GetInt ("Tutorial") == 0) {
			StartCoroutine (TutorialLevel ());
			Played = true;
		}
		if (TLeft == false || TRight == false) {
			TLeft = Left;
			TRight = Right;
		}
		if (TNinja == false)
			TNinja = Ninja;
	}
	
	public virtual System.Collections.IEnumerator FadeOut (float time)
	{
		float originalTime = time;
		while (time >= 0) {
			time -= UnityEngine.Time.deltaTime;
			BSprite.color = UnityEngine.Color.Lerp (new UnityEngine.Color (1, 1, 1, 0), new UnityEngine.Color (1, 1, 1, 1), time / originalTime);
			SSprite.color = UnityEngine.Color.Lerp (new UnityEngine.Color (1, 1, 1, 0), new UnityEngine.Color (1, 1, 1, 1), time / originalTime);
			WWords.text = string.Empty;
			yield return null;
		}
		Variables.Pause = false;
	}
	
	public virtual System.Collections.IEnumerator TutorialLevel ()
	{
		Variables.Tutorial = true;
		Variables.Movement = true;
		PBASprite.color = new UnityEngine.Color (1, 1, 1, 0);
		NBASprite.color = new UnityEngine.Color (1, 1, 1, 0);
		Back.transform.position = new UnityEngine.Vector3 (Cube.transform.position.x, Cube.transform.position.y + 7, Cube.transform.position.z + 40);
		WWords.text = GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial11") + "\n" + GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial12") + "\n" + GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial13");
		yield return new UnityEngine.WaitForSeconds (5);
		yield return new UnityEngine.WaitForSeconds (1);
		WWords.text = GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial21") + "\n" + GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial22") + "\n" + GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial23");
		Variables.Movement = false;
		while (TLeft == false || TRight == false)
			yield return new UnityEngine.WaitForSeconds (0.100000001f);
		yield return new UnityEngine.WaitForSeconds (1);
		Cube.transform.position = new UnityEngine.Vector3 (-32, Cube.transform.position.y, Cube.transform.position.z);
		Back.transform.position = new UnityEngine.Vector3 (Cube.transform.position.x + 12, Cube.transform.position.y + 7, Cube.transform.position.z + 40);
		Variables.Movement = true;
		PBASprite.color = new UnityEngine.Color (1, 1, 1, 1);
		WWords.text = GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial31") + "\n" + GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial32") + "\n" + GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial33");
		yield return new UnityEngine.WaitForSeconds (5);
		PBASprite.color = new UnityEngine.Color (1, 1, 1, 0);
		yield return new UnityEngine.WaitForSeconds (1);
		NBASprite.color = new UnityEngine.Color (1, 1, 1, 1);
		WWords.text = GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial41") + "\n" + GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial42") + "\n" + GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial43");
		Variables.Coins = 25;
		while (TNinja == false)
			yield return new UnityEngine.WaitForSeconds (0.100000001f);
		Back.transform.position = new UnityEngine.Vector3 (Cube.transform.position.x, Cube.transform.position.y + 7, Cube.transform.position.z + 50);
		UnityEngine.GameObject Temp1 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate (OniG, new UnityEngine.Vector3 (6, 2, -4), UnityEngine.Quaternion.Euler (90, 0, 0));
		Temp1.name = "OniT";
		Temp1.GetComponent<Oni>().Num = 99;
		NBASprite.color = new UnityEngine.Color (1, 1, 1, 0);
		while ((bool)UnityEngine.GameObject.Find ("OniT"))
			yield return new UnityEngine.WaitForSeconds (0.100000001f);
		UnityEngine.GameObject Swo = UnityEngine.GameObject.Find ("Sword");
		UnityEngine.Object.Destroy (Swo, 0);
		Coin = UnityEngine.GameObject.FindGameObjectWithTag ("Coin");
		NBASprite.color = new UnityEngine.Color (1, 1, 1, 1);
		NArrow.transform.position = new UnityEngine.Vector3 (Coin.transform.position.x, NArrow.transform.position.y, NArrow.transform.position.z);
		NArrow.transform.position = new UnityEngine.Vector3 (NArrow.transform.position.x, NArrow.transform.position.y, Coin.transform.position.z + 5);
		WWords.text = GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial51") + "\n" + GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial52") + "\n" + GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial53");
		while ((bool)Coin)
			yield return new UnityEngine.WaitForSeconds (0.100000001f);
		NBASprite.color = new UnityEngine.Color (1, 1, 1, 0);
		yield return new UnityEngine.WaitForSeconds (2);
		WWords.text = GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial61") + "\n" + GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial62");
		Cube.transform.position = new UnityEngine.Vector3 (32, Cube.transform.position.y, Cube.transform.position.z);
		PBASprite.color = new UnityEngine.Color (1, 1, 1, 1);
		PArrow.transform.position = new UnityEngine.Vector3 (40, PArrow.transform.position.y, PArrow.transform.position.z);
		yield return new UnityEngine.WaitForSeconds (5);
		PBASprite.color = new UnityEngine.Color (1, 1, 1, 0);
		WWords.text = GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial71") + "\n" + GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial72") + "\n" + GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial73");
		NBASprite.color = new UnityEngine.Color (1, 1, 1, 1);
		NBAObject.transform.localScale = new UnityEngine.Vector3 (-1, 1, 1);
		NArrow.transform.position = new UnityEngine.Vector3 (5, 6, 11);
		yield return new UnityEngine.WaitForSeconds (5);
		Cube.transform.position = new UnityEngine.Vector3 (-32, Cube.transform.position.y, Cube.transform.position.z);
		WWords.text = GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial81") + "\n" + GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial82") + "\n" + GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial83");
		NBAObject.transform.localScale = new UnityEngine.Vector3 (1, 1, 1);
		NArrow.transform.position = new UnityEngine.Vector3 (-51.5f, 6, -7);
		yield return new UnityEngine.WaitForSeconds (5);
		NBASprite.color = new UnityEngine.Color (1, 1, 1, 0);
		WWords.text = GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial91") + "\n" + GameLanguage.thisLanguageManager.GetTextValue ("Game.Tutorial92");
		Variables.Diamo += 1;
		UnityEngine.PlayerPrefs.SetInt ("Diamonds", UnityEngine.PlayerPrefs.GetInt ("Diamonds") + 1);
		UnityEngine.PlayerPrefs.SetInt ("Tutorial", 1);
		yield return new UnityEngine.WaitForSeconds (5);
		Variables.Tutorial = false;
		Variables.Movement = false;
		StartCoroutine (FadeOut (time));
	}

	public virtual void Main ()
	{
		Back = UnityEngine.GameObject.Find ("Back");
		NArrow = UnityEngine.GameObject.Find ("NBlueArrow");
		PArrow = UnityEngine.GameObject.Find ("PBlueArrow");
	}
}
