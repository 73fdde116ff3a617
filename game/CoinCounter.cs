/*
 * Shows the shared coin and diamond counters every frame, and seeds the diamond count from saved
 * data at start.
 */
using UnityEngine;

[System.Serializable]
public class CoinCounter : MonoBehaviour
{
	public TextMesh CoinText;
	public TextMesh DiamText;

	public virtual void Start()
	{
		Variables.Diamo = PlayerPrefs.GetInt("Diamonds");
	}
	public virtual void Update()
	{
		CoinText.text = Variables.Coins.ToString("f0"); 
		DiamText.text = Variables.Diamo.ToString("f0"); 
	}
	
	public virtual void Main()
	{
		
	}
}
