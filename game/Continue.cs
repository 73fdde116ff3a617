/*
 * A pause toggle. When the pointer is over this collider and escape, the Menu key or Fire1 is
 * pressed, it starts PauseMenu's pause or unpause coroutine depending on PauseMenu.Paused.
 */
using UnityEngine;

[System.Serializable]
public class Continue : MonoBehaviour
{
	private PauseMenu PauseBox;

	public virtual void Start()
	{
		
	}

	public virtual void Update()
	{
		RaycastHit hit = new RaycastHit();
		// The key check sits inside this raycast test, so escape and Menu only work while the
		// pointer is over the button.
		if (GetComponent<Collider>().Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit ,100)) 
		if (Input.GetKeyDown("escape") || Input.GetKeyDown(KeyCode.Menu) || Input.GetButtonDown("Fire1"))
		{
			if (!PauseMenu.Paused) StartCoroutine(PauseMenu.Pause());
			if(PauseMenu.Paused) StartCoroutine(PauseMenu.UnPause());
		}
	}
	
	public virtual void Main()
	{
		PauseBox = GameObject.Find("PauseBox").GetComponent<PauseMenu>();
	}

}
