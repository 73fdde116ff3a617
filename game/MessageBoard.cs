/*
 * Shows a message by destroying every object tagged Board, then creating a box and a text mesh
 * above the origin that displays the given value as text.
 */
using UnityEngine;

[System.Serializable]
public class MessageBoard :MonoBehaviour
{
	private GameObject Box;
	private TextMesh Mess;

	public virtual void ClearScreen (object  MesTex)
	{
		foreach(GameObject Board in GameObject.FindGameObjectsWithTag("Board"))
			Destroy(Board);

		Box = (GameObject)Instantiate(Resources.Load("MessageBox"), new Vector3(0,5,0), Quaternion.Euler(90,0,0));
		// At height 5.2 the text sits just above the box at 5.
		Mess = Instantiate(Resources.Load("Message",typeof(TextMesh)) as TextMesh, new Vector3(0,5.2f,0), Quaternion.Euler(90,0,0));
		Mess.text = System.Convert.ToString(MesTex);

	}

	public virtual void Main ()
	{
			
	}
}
