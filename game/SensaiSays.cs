/*
 * Picks one of three fixed tips at random when the object starts.
 */
using UnityEngine;

[System.Serializable]
public class  SensaiSays :  MonoBehaviour {

public TextMesh text;

public virtual void  Start (){
	// The integer Random.Range excludes its upper bound, giving 1 to 9: 1 to 3 picks the first
	// tip, 4 and 5 the second, 6 to 9 the third.
	int Tip = Mathf.Abs(Random.Range(1, 10));	
	if(Tip <= 3)text.text = "Always win.";
	if(Tip > 3 && Tip < 6)text.text = "Kenji is Awesome.";
	if(Tip >= 6)text.text = "Watch out for Oni.";
}

public virtual void  Update (){}

public virtual void Main (){}

}
