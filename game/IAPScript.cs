/*
 * Each frame, casts a ray from the mouse at this object's collider within 100 units. When Fire1
 * goes down over it, asks Pur to buy the product chosen by button.
 */
using UnityEngine;

[System.Serializable]
public class IAPScript : MonoBehaviour
{
	public int button;
	public Purchaser Pur;
	public virtual void Main()
	{
	}

	public virtual void Update()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit = new RaycastHit();
		if (GetComponent<Collider>().Raycast(ray, out hit, 100) && Input.GetButtonDown("Fire1"))
		{
			switch (button)
			{
			case 1:
				Debug.Log("Number 1");
				Pur.BuyItem("com.dramevik.ninjawarfare.10diamonds");
				break;
			case 2:
				Debug.Log("Number 2");
				Pur.BuyItem("com.dramevik.ninjawarfare.30diamonds");
				break;
			case 3:
				Debug.Log("Number 3");
				Pur.BuyItem("com.dramevik.ninjawarfare.125diamonds");
				break;
			case 4:
				Debug.Log("Number 4");
				Pur.BuyItem("com.dramevik.ninjawarfare.300diamonds");
				break;
			// Values other than 1 to 4 buy nothing.
			default:
				break;
			}
		}
	}
}
