/*
 * Runs a daily login bonus popup. Start pauses the game and compares "LastPlayed" with keys for
 * today and yesterday. A first visit after playing yesterday raises "Streak", grants diamonds and
 * sets "FreeAds"; a repeat visit on the same day removes the popup; a longer gap resets the
 * streak. Update keeps the game paused until the popup is clicked, then removes it and reports the
 * diamonds added. TestToday overwrites "LastPlayed" and clears "Bonus", so Start's yesterday check
 * depends on running before it.
 */
using System;
using UnityEngine;

[Serializable]
public class DateTest : MonoBehaviour
{
	[NonSerialized]
	public static DateTime dt = default(DateTime);
	/// <summary>
	/// These statics are set once, when the type is first used, so a session that crosses midnight
	/// keeps the earlier day's keys.
	/// </summary>
	[NonSerialized]
	public static string day = DateTime.Now.Day.ToString("00");
	[NonSerialized]
	public static string month = DateTime.Now.Month.ToString();
	[NonSerialized]
	public static string year = DateTime.Now.Year.ToString();
	[NonSerialized]
	public static string yday = DateTime.Now.AddDays(-1).Day.ToString("00");
	[NonSerialized]
	public static string ymonth = DateTime.Now.AddDays(-1).Month.ToString();
	[NonSerialized]
	public static string yyear = DateTime.Now.AddDays(-1).Year.ToString();
	public TextMesh Top;
	public TextMesh Bottom;
	public TextMesh One;
	public TextMesh Two;
	public TextMesh Three;
	public TextMesh Four;
	public TextMesh Five;
	private GameObject Box;
	private TextMesh Mess;
	private int Added;

	public void Start()
	{
		Top.text = Language.thisLanguageManager.GetTextValue("Menu.Daily6");
		One.text = Language.thisLanguageManager.GetTextValue("Menu.Daily1");
		Two.text = Language.thisLanguageManager.GetTextValue("Menu.Daily2");
		Three.text = Language.thisLanguageManager.GetTextValue("Menu.Daily3");
		Four.text = Language.thisLanguageManager.GetTextValue("Menu.Daily4");
		Five.text = Language.thisLanguageManager.GetTextValue("Menu.Daily5");
		Variables.Pause = true;
		// "Bonus" at 0 means yesterday's visit has not yet been rewarded; setting it to 1 blocks a
		// second reward until TestToday clears it.
		if (PlayerPrefs.GetString("LastPlayed") == ymonth + yday + yyear && PlayerPrefs.GetInt("Bonus") == 0)
		{
			Debug.Log("Shown");
			PlayerPrefs.SetInt("Streak", PlayerPrefs.GetInt("Streak") + 1);
			PlayerPrefs.SetInt("Bonus", 1);
			// Example: a streak that becomes 3 gives FreeAds 4 and 3 diamonds; from a streak of 5
			// on, FreeAds is 5 and Added stays 0.
			if (PlayerPrefs.GetInt("Streak") < 5)
			{
				PlayerPrefs.SetInt("FreeAds", PlayerPrefs.GetInt("Streak") + 1);
				Added = PlayerPrefs.GetInt("Streak");
				PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + Added);
			}
			else
			{
				PlayerPrefs.SetInt("FreeAds", 5);
			}
		}
		else if (PlayerPrefs.GetString("LastPlayed") == month + day + year)
		{
			PlayerPrefs.SetInt("Streak", PlayerPrefs.GetInt("Streak"));
			Variables.Pause = false;
			// Destroy is deferred to the end of the frame, so the label code below still runs.
			Destroy(gameObject, 0);
			enabled = false;
		}
		else if (PlayerPrefs.GetString("LastPlayed") == ymonth + yday + yyear && PlayerPrefs.GetInt("Bonus") == 1)
		{
			PlayerPrefs.SetInt("Streak", PlayerPrefs.GetInt("Streak"));
		}
		else
		{
			// Any stored key other than today's or yesterday's resets the streak.
			PlayerPrefs.SetInt("Streak", 0);
			PlayerPrefs.SetInt("FreeAds", 1);
		}
		int streak = PlayerPrefs.GetInt("Streak");
		// Streaks 0 to 3 pick labels Daily1 to Daily4; a streak of 4 or more uses Daily5.
		if (streak == 0)
		{
			Bottom.text = Language.thisLanguageManager.GetTextValue("Menu.Daily1");
		}
		else
		{
			if (streak == 1)
			{
				Bottom.text = Language.thisLanguageManager.GetTextValue("Menu.Daily2");
			}
			else
			{
				if (streak == 2)
				{
					Bottom.text = Language.thisLanguageManager.GetTextValue("Menu.Daily3");
				}
				else
				{
					if (streak == 3)
					{
						Bottom.text = Language.thisLanguageManager.GetTextValue("Menu.Daily4");
					}
					else
					{
						Bottom.text = Language.thisLanguageManager.GetTextValue("Menu.Daily5");
					}
				}
			}
		}
	}

	public void Update()
	{
		// Pause is set again each frame for as long as the popup exists.
		Variables.Pause = true;
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		if (GetComponent<Collider>().Raycast(ray, out hit, 100) && Input.GetButtonDown("Fire1"))
		{
			Variables.Pause = false;
			Destroy(gameObject, 0);
			// Added stays 0 unless Start granted diamonds, and in that case the plural message
			// reads "0 Diamonds Added".
			if (Added == 1)
				ClearScreen("1 Diamond Added.");
			else
				ClearScreen(Added + " Diamonds Added");
		}
	}

	/// <summary>
	/// Returns true and records today's key when the stored key differs from it; otherwise it
	/// returns false.
	/// </summary>
	public static bool TestToday()
	{
		if (PlayerPrefs.GetString("LastPlayed") == month + day + year)
		{
			Debug.Log("False");
			return false;
		}
		else
		{
			PlayerPrefs.SetString("LastPlayed", month + day + year);
			PlayerPrefs.SetInt("Bonus", 0);
			Debug.Log("True");
			return true;
		}
	}

	public void ClearScreen(object MesTex)
	{
		// Clears every "Board"-tagged object before spawning the MessageBox and Message prefabs
		// from Resources, rotated 90 degrees about x.
		foreach (GameObject Board in GameObject.FindGameObjectsWithTag("Board"))
			Destroy(Board);
		Box = (GameObject)Instantiate(Resources.Load("MessageBox"), new Vector3(0, 5, 0), Quaternion.Euler(90, 0, 0));
		Mess = Instantiate((TextMesh)Resources.Load("Message", typeof(TextMesh)), new Vector3(0, 5.2f, 0), Quaternion.Euler(90, 0, 0));
		Mess.text = Convert.ToString(MesTex);
	}

	public void Main()
	{
	}
}
