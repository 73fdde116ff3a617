/*
 * Works as a menu button: when a Fire1 press lands on this object's collider and the game isn't
 * paused, it plays a click sound if sound is on and opens the achievements or highscores view that
 * Mode names.
 */
using UnityEngine;

[System.Serializable]
public class Achievements : MonoBehaviour
{
    public string Mode;
    public AudioClip Ting;

    public virtual void Start()
    {

    }

    public virtual void Update()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit = new RaycastHit();
        if (GetComponent<Collider>().Raycast(ray, out hit, 100) && Input.GetButtonDown("Fire1") && !Variables.Pause)
        { 
        	if (PlayerPrefs.GetInt("Sound") == 1) AudioSource.PlayClipAtPoint(Ting, Camera.main.transform.position);
        	// Mode must match one of these two strings exactly, or the tap only plays the sound.
        	if (Mode == "Achievements")GPG.LoadAchievements();
        	if (Mode == "Highscores")GPG.LoadHighscores();
    	}
    }
    
    public virtual void Main()
    {
    
    }
}
