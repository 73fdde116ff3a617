/*
 * Wall whose health scales with the stored level and whose life bar shrinks as the static Health
 * falls. The wall removes itself when StoneLevel is 0 or Health drops below zero.
 */
using UnityEngine;

[System.Serializable]
public class  Stonewall :  MonoBehaviour {

public LineRenderer LifeBar;
public Material  Gre;
public Material  Yel;
public Material  Red;

public static float Health;
public float SeeHealth;
int  CurHealth;
int  TotHealth;

	public virtual void  Start (){
	if(PlayerPrefs.GetInt("StoneLevel") >= 1){
	// At level 3, Health and TotHealth are both 150.
	Health = 50 * PlayerPrefs.GetInt("Level");
	TotHealth = 50 * PlayerPrefs.GetInt("Level");
	}
	
	if(PlayerPrefs.GetInt("StoneLevel") == 0) Destroy(gameObject, 0);
	}
	
	public virtual void  Update (){
	
	SeeHealth = Health;
	
	if(Health > -1){
	// Float division: at Health 75 of 150 this gives 50, and the bar end is 0.04 * 50 - 2 = 0.
	// Full health reaches x = 2 and empty health x = -2.
	CurHealth = (int)(Health / TotHealth * 100);
	LifeBar.SetPosition(1, new Vector3(((0.04f)*CurHealth)-2, -2, 0));
	} 
	
	if(Health < 0)Destroy(gameObject, 0);
	
	}
	
	public virtual void Main (){}
	}
