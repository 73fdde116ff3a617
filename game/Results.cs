/*
 * Shows the end-of-round numbers when the results screen starts. It stops recording, increments
 * the shared play count and passes it to ShowAds.Show. It then copies six stored PlayerPrefs
 * values into the text fields and submits total score, level and total kills to GPG.
 */
using UnityEngine;

[System.Serializable]
public class Results : MonoBehaviour {

public int Temp;
public TextMesh Score;
public TextMesh BonusS;
public TextMesh TotalS;
public TextMesh Skill;
public TextMesh BonusK;
public TextMesh TotalK;


public virtual void  Start (){
EveryplayScript.StopRecording();
Variables.Plays ++;
ShowAds.Show( Variables.Plays );
Debug.Log("Plays " + Variables.Plays);

// PlayerPrefs.GetInt returns 0 for a key never set, so a missing value shows as "0".
Score.text = PlayerPrefs.GetInt("Score").ToString();
BonusS.text = PlayerPrefs.GetInt("BonusScore").ToString();
TotalS.text = PlayerPrefs.GetInt("TotalScore").ToString();
Skill.text = PlayerPrefs.GetInt("Skill").ToString();
BonusK.text = PlayerPrefs.GetInt("BonusSkill").ToString();
TotalK.text = PlayerPrefs.GetInt("TotalSkill").ToString();


GPG.AddScoreHighscore(PlayerPrefs.GetInt("TotalScore"));
GPG.AddLevelHighscore(PlayerPrefs.GetInt("Level"));
GPG.AddKillsHighscore(PlayerPrefs.GetInt("TotalKills"));


}

public virtual void Main (){}

}
