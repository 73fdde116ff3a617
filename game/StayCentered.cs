/*
 * Keeps this object's x equal to the x of the scene object named "GUI", leaving y and z unchanged.
 */
using UnityEngine;

[System.Serializable]
public class  StayCentered :  MonoBehaviour {
	
	private GameObject Cube;


public virtual void  Start (){
	
}
	
	public virtual void  FixedUpdate (){
	
	// Cube is set only by Main, and nothing moves while it is null.
	if(Cube){
	
	if(transform.position.x != Cube.transform.position.x){
	float Reset = Cube.transform.position.x;
	Vector3 Pos = transform.position;
    Pos.x = Reset;
	transform.position = Pos;	
	}
	} 
	

	}
	
	public virtual void Main (){
	Cube = GameObject.Find ("GUI");
	}
}
