/*
 * Runs one battle level between a pink and a blue castle. Start scales both castles' health from
 * the saved level, and other scripts lower it through the static fields or the Attack methods.
 * Each frame Update turns health into a 0–100 percentage, recolours and moves the two bars, and
 * starts Win when pink drops below 1 or Lose when blue does. Win and Lose share the Won flag, so
 * only the first one to run saves scores, clears the field and loads the next scene. Main fills
 * the references that Update, Intro and ClearScreen use, so it must run first.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
 
[System.Serializable]
public class CastleGen : MonoBehaviour
{
	public LineRenderer PinkBar;
	public LineRenderer BlueBar;
	public Material Gre;
	public Material Yel;
	public Material Red;
	public GameObject Hero;
	public AudioSource Music;
	public bool debug;

	/// <summary>
	/// These are static so other scripts can read them without a reference; CoinGen stops paying
	/// out once either one reaches 0.
	/// </summary>
	[System.NonSerialized]
	public static float PinkHealth;
	[System.NonSerialized]
	public static float BlueHealth;
	private int PCurHealth;
	private int PTotHealth;
	private int BCurHealth;
	private int BTotHealth;

	private int Level;
	private int Choice;

	private GameObject Pink;
	private SpriteRenderer POut;

	private GameObject Blue;
	private SpriteRenderer BOut;
	
	private GameObject Cube;
	private GameObject Box;
	
	private TextMesh Mess;
	
	private bool Won;
	private bool Intr;	

	private int Sound;
	[System.NonSerialized]
	public static int Score;
	[System.NonSerialized]
	public static int Skill;
	[System.NonSerialized]
	public static TextMesh ScoreB;
	[System.NonSerialized]
	public static TextMesh SkillB;
		
		
	public virtual void Start()
	{
		EveryplayScript.StartRecording();
		Variables.Intro = true;
		Variables.Debugger = false;
	
		Level = PlayerPrefs.GetInt("Level");
		Sound = PlayerPrefs.GetInt("Sound");
		if (Sound != 0) Music.Play();
		
		if (Level == 1 ) GPG.AchievementBattle();
		if (Level == 5 ) GPG.AchievementQuestStarter();
		if (Level == 10 ) GPG.AchievementStickingWithIt();
		if (Level == 25 ) GPG.AchievementAdventurer();
		if (Level == 50 ) GPG.AchievementJourneyMan();
		if (Level == 100 ) GPG.AchievementRelentless();
		
		Score=0;
		Skill=0;
		// At level 3 pink starts at 300 and blue at 225. Debug fixes pink at 100 so it can be
		// beaten quickly.
		if (!debug)
		{
			PinkHealth = 100 * Level;
			PTotHealth = 100 * Level;
		}
		if (debug)
		{
			PinkHealth = 100;
			PTotHealth = 100;
		}
		BlueHealth = 75 * Level;
		BTotHealth = 75 * Level;
		
		Variables.Done = false;
	}
	
	public virtual void Update()
	{
		// Intr makes sure Intro starts only once, and only after the tutorial has ended.
		if (!Variables.Tutorial && !Intr)
		{
			StartCoroutine("Intro");
			Intr = true;	
		}
	
		ScoreB.text = GameLanguage.thisLanguageManager.GetTextValue("Game.Score")+ " " + Score;
		SkillB.text = GameLanguage.thisLanguageManager.GetTextValue("Game.Skill")+ " " + Skill;
		
		// The colours use the percentage from the previous frame, because it is recomputed below:
		// above 75 is green, 25 to 75 is yellow, under 25 is red.
		if (PCurHealth > 75 && PinkBar) PinkBar.material = Gre;
		if (PCurHealth >= 25 && PCurHealth <= 75 && PinkBar) PinkBar.material = Yel;
		if (PCurHealth < 25 && PinkBar) PinkBar.material = Red;
		
		if (BCurHealth > 75 && BlueBar) BlueBar.material = Gre;
		if (BCurHealth >= 25 && BCurHealth <= 75 && BlueBar) BlueBar.material = Yel;
		if (BCurHealth < 25 && BlueBar) BlueBar.material = Red;
		
		if (PCurHealth > -1)
		{
			// At level 3, with 120 damage taken, 180/300 gives 60, so the bar end sits at x =
			// -0.1·60+5 = -1. Full health puts it at -5 and zero at 5.
			PCurHealth = (int)(( PinkHealth /  PTotHealth)* 100);
			if (PinkBar) PinkBar.SetPosition(0, new Vector3(-0.1f * PCurHealth + 5, 20, 0));
		}
		
		if (BCurHealth > -1)
		{
			BCurHealth = (int)((BlueHealth / BTotHealth) * 100);
			if (BlueBar) BlueBar.SetPosition(1, new Vector3(-0.1f * BCurHealth + 3.5f, 23, 0));
		}
		
		// Once health is 0 this branch starts Win again on every frame. The Won check inside Win
		// makes every repeat do nothing.
		if (PCurHealth < 1 )
		{
			PCurHealth = 0;
			StartCoroutine("Win");
		}
		
		if (BCurHealth < 1 )
		{
			BCurHealth = 0;
			StartCoroutine("Lose");
		}
	}
	
	/// <summary>
	/// Holds the GUI object at x=32 for three seconds with TPause set, then moves it back and waits
	/// out any tutorial. It shows the level banner and clears Variables.Intro, which lets coins
	/// start to accrue.
	/// </summary>
	public virtual IEnumerator Intro()
	{
		Variables.TPause = true;
		Cube.transform.position = new Vector3(32,Cube.transform.position.y,Cube.transform.position.z); 
		yield return new WaitForSeconds(3);
		
		Cube.transform.position = new Vector3(-32,Cube.transform.position.y,Cube.transform.position.z);
		Variables.TPause = false;
		yield return new WaitForSeconds(2);
		
		while(Variables.Tutorial) yield return new WaitForSeconds(0.1f);
		yield return new WaitForSeconds(0.5f);
		ClearScreen(GameLanguage.thisLanguageManager.GetTextValue("Game.Level")+ " " + Level);
		yield return new WaitForSeconds(1);
		Variables.Intro = false;
	}
	
	public virtual void AttackPinkCastle(int Dam)
	{
		PinkHealth -= Dam;
		if (PinkHealth < 0)PinkHealth = 0;
	}

	public virtual void AttackBlueCastle(int Dam)
	{
		BlueHealth -= Dam;
		if (BlueHealth < 0)BlueHealth = 0;
	}
	
	public virtual IEnumerator Win()
	{
		if (!Won)
		{
			SetScore();
			Won=true;
			Variables.Done = true;
			PinkHealth = 0;
			// Integer division gives one diamond per ten levels plus one: level 9 gives 1, level
			// 25 gives 3.
			var Diamonds = PlayerPrefs.GetInt("Level")*10/100 + 1;
			while (Diamonds != 0)
			{
				Instantiate(Resources.Load("Diamond"), new Vector3(Mathf.Abs(Random.Range(50, 60)), Mathf.Abs(2), -3),Quaternion.Euler(90,0,0));
				Diamonds--;
			}
			PlayerPrefs.SetInt("Level", Level+1);
			ClearBoard();
			ClearScreen(GameLanguage.thisLanguageManager.GetTextValue("Game.Win"));
			GameObject[] Pinks = GameObject.FindGameObjectsWithTag("Pink");
			foreach (GameObject Eni in Pinks)
					Destroy(Eni);
			// The results scene waits until every spawned Diamond has been collected or has
			// expired.
			while(GameObject.FindGameObjectsWithTag("Diamond").Length > 0)
			{
				yield return new WaitForSeconds (0.2f);
			}
			Variables.InsCount++;
			yield return new WaitForSeconds (1);
			// The saved level has already been raised, so it reads 2 only after beating level 1.
			// Lose lowers it instead, so there it reads 2 after losing at level 3.
			if (PlayerPrefs.GetInt("UTutorial") == 0) SceneManager.LoadScene("Upgrades");
			if (PlayerPrefs.GetInt("UTutorial") == 1 || PlayerPrefs.GetInt("Level") != 2) SceneManager.LoadScene("Results");
		}
	}

	public virtual IEnumerator Lose()
	{
		if (!Won)	
		{
			if (PlayerPrefs.GetInt("Level") > 1) PlayerPrefs.SetInt("Level", (PlayerPrefs.GetInt("Level")-1));
			SetScore();
			Won=true;
			Variables.Done = true;
			BlueHealth =0;
			ClearBoard ();
			ClearScreen(GameLanguage.thisLanguageManager.GetTextValue("Game.Lose"));
			GameObject[] Blues = GameObject.FindGameObjectsWithTag("Blue");
			foreach (GameObject Eni in Blues)
					Destroy(Eni);
			Variables.InsCount++;
			yield return new WaitForSeconds (2);
			if (PlayerPrefs.GetInt("UTutorial") == 0) SceneManager.LoadScene("Upgrades");
			if (PlayerPrefs.GetInt("UTutorial") == 1 || PlayerPrefs.GetInt("Level") != 2) SceneManager.LoadScene("Results");
		}
	}

	public virtual void SetScore()
	{
		PlayerPrefs.SetInt("Score", Score);
		PlayerPrefs.SetInt("Skill", Skill);
		
		// BCurHealth is the blue percentage from the last Update. A win with blue still standing
		// at level 4 earns a bonus of 1400, and a loss earns none.
		if (BCurHealth >= 1) 
		{
			PlayerPrefs.SetInt("BonusScore", 100 * Level + 1000 );
			PlayerPrefs.SetInt("BonusSkill", 100 * Level + 1000 );
		}
		
		if (BCurHealth < 1) 
		{
			PlayerPrefs.SetInt("BonusScore", 0);
			PlayerPrefs.SetInt("BonusSkill", 0);
		}

		// The lifetime totals add this level's score plus its bonus to whatever was saved before.
		PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + (PlayerPrefs.GetInt("Score") + PlayerPrefs.GetInt("BonusScore")));
		PlayerPrefs.SetInt("TotalSkill", PlayerPrefs.GetInt("TotalSkill") + (PlayerPrefs.GetInt("Skill") + PlayerPrefs.GetInt("BonusSkill")));
	}

	public virtual void ClearScreen(object MesTex)
	{
		GameObject[] Boards = GameObject.FindGameObjectsWithTag("Board");
		for (int i = 0; i < Boards.Length; i++) Destroy(Boards[i]);
		
		// The message box and its text follow the GUI object's current x, with the text placed
		// slightly higher.
		Box = (GameObject)Instantiate (Resources.Load ("MessageBox"), new Vector3 (Cube.transform.position.x, 6, 0), Quaternion.Euler (90,0,0)); 
		Mess = (TextMesh)Instantiate (Resources.Load ("Message", typeof(TextMesh)), new Vector3 (Cube.transform.position.x, 6.2f, 0), Quaternion.Euler (90,0,0));
		Mess.text = System.Convert.ToString(MesTex);	
	}

	public virtual void ClearBoard()
	{
		GameObject[] Ninjas = GameObject.FindGameObjectsWithTag("Ninja");
		for (int i = 0; i < Ninjas.Length; i++) Destroy(Ninjas[i]);
		
		GameObject[] Onis = GameObject.FindGameObjectsWithTag("Oni");
		for (int j = 0; j < Onis.Length; j++) Destroy(Onis[j]);
	}
	
	/// <summary>
	/// Finds the scene objects by name, so those names must exist in the scene or the lookups
	/// throw.
	/// </summary>
	public virtual void Main()
	{
		ScoreB = GameObject.Find("ScoreText").GetComponent<TextMesh>();
		SkillB = GameObject.Find("SkillText").GetComponent<TextMesh>();
	
		Pink = GameObject.Find("PinkCastle");
		POut = GameObject.Find("POutline").GetComponent<SpriteRenderer>();

		Blue = GameObject.Find("BlueCastle");
		BOut = GameObject.Find("BOutline").GetComponent<SpriteRenderer>();
		
		Cube = GameObject.Find("GUI");
	}
}
