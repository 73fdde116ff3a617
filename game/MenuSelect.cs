/*
 * Drives a clickable menu entry that loads the scene named in Level, or quits when Level is
 * "Quit". A left click on this object's collider plays the click sound when the saved Sound
 * setting is 1, then runs LoadLevel. LoadLevel calls ClearScreen to replace the boards with a
 * localized loading message, then loads the scene. Escape returns to "Menu", but only from the
 * Results or Upgrades scenes. Cube must be filled by Main before ClearScreen for the message to
 * follow the GUI object.
 */
using UnityEngine;
using System; 
using System.Collections.Generic; 
using System.Collections;
using UnityEngine.SceneManagement;
using Random = UnityEngine.Random; 

[Serializable]
public class MenuSelect : MonoBehaviour
{
	public string Level;
	public AudioClip Ting;
	private GameObject Box;
	private TextMesh Mess;
	private int Sound;
	private GameObject Cube;

	public void Start()
	{
		Sound = PlayerPrefs.GetInt("Sound");
	}

	public void Update()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit = new RaycastHit();
		
		// The click only counts when the ray hits this object's own collider within 100 units, and
		// never while Variables.Pause is set.
		if(GetComponent<Collider>().Raycast(ray, out hit, 100.0F) && Input.GetButtonDown("Fire1") && !Variables.Pause)
		{
			if(PlayerPrefs.GetInt("Sound") == 1)
				AudioSource.PlayClipAtPoint(Ting, Camera.main.transform.position);
			
			if(Level == "GameLevel")
				DateTest.TestToday();

			if(Level != "Quit")
				StartCoroutine("LoadLevel");
						
			if(Level == "Quit")
			{
				// Freezes game time so nothing moves while the application shuts down.
				Time.timeScale = 0;
				Application.runInBackground = false;
				Application.Quit();
			}
		}

		if(Input.GetKeyDown("escape"))
		{
			// Escape is ignored in every scene except Results and Upgrades.
			if(SceneManager.GetActiveScene().name != "Results")
				if(SceneManager.GetActiveScene().name != "Upgrades")
					return;

			Level = "Menu";
			StartCoroutine("LoadLevel");
		}
	}

	public IEnumerator LoadLevel()
	{
		// Each scene has its own language manager, so the loading text is fetched from the one
		// that matches the active scene; in any other scene no message is shown.
		if(SceneManager.GetActiveScene().name == "Menu")
			ClearScreen(Language.thisLanguageManager.GetTextValue("Menu.Loading"));

		if(SceneManager.GetActiveScene().name == "GameLevel")
			ClearScreen(GameLanguage.thisLanguageManager.GetTextValue("Menu.Loading"));
		
		if(SceneManager.GetActiveScene().name == "Upgrades")
			ClearScreen(UpgradesLanguage.thisLanguageManager.GetTextValue("Menu.Loading"));
		
		if(SceneManager.GetActiveScene().name == "Results")
			ClearScreen(ResultsLanguage.thisLanguageManager.GetTextValue("Menu.Loading"));

		// With sound on, the scene change waits the clip's full length so the click sound is not
		// cut off.
		if(PlayerPrefs.GetInt("Sound") == 1)
			yield return new WaitForSeconds(Ting.length);
		
		SceneManager.LoadScene(Level);
	}

	public void ClearScreen(object MesTex)
	{
		GameObject[] Boards = GameObject.FindGameObjectsWithTag("Board");
			
		// Every object tagged "Board" is removed so the message box is shown on an empty screen.
		for(int i = 0; i < Boards.Length; i++)
		{
			GameObject.Destroy(Boards[i]);
		}

		if(Cube)
		{
			// Resets the time scale in case the game was paused at 0, since the message is shown
			// over gameplay.
			Time.timeScale = 1.0F;
			// The box and its text follow the GUI object's x, with the text 0.2 above the box so
			// it draws on top.
			Box = (GameObject)Instantiate(Resources.Load("MessageBox"), new Vector3(Cube.transform.position.x, 8, 0), Quaternion.Euler(90, 0, 0));
			Mess = Instantiate(Resources.Load("Message", typeof(TextMesh)) as TextMesh, new Vector3(Cube.transform.position.x, 8.2f, 0), Quaternion.Euler(90, 0, 0));
		}
		else
		{
			Box = (GameObject)Instantiate(Resources.Load("MessageBox"), new Vector3(0, 5, 0), Quaternion.Euler(90, 0, 0));
			Mess = Instantiate(Resources.Load("Message", typeof(TextMesh)) as TextMesh, new Vector3(0, 5.2f, 0), Quaternion.Euler(90, 0, 0));	
		}

		// Clips longer than 2 seconds stretch the TimedDeath lifetime of both message objects to
		// the clip length, so they stay up until the scene loads.
		if(Ting.length > 2)
		{
			if(PlayerPrefs.GetInt("Sound") == 1)
			{
				Box.GetComponent<TimedDeath>().Tim = Ting.length;
				Mess.GetComponent<TimedDeath>().Tim = Ting.length;
			}
		}

		Mess.text = (string)MesTex;
	}

	public void Main()
	{
		Cube = GameObject.Find("GUI");
	}
}
