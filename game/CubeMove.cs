/*
 * Moves this object along x with the arrow keys, one unit per frame, within roughly -32 to 32.
 * When Variables.Debugger is set, it also snaps its x to the x of a "Ninja"-tagged object.
 */
using System;
using UnityEngine;

[Serializable]
public class CubeMove : MonoBehaviour
{
	public void Start()
	{
	}

	public void Update()
	{
		if (Input.GetKey(KeyCode.LeftArrow))
		{
			// The bound is checked before the step, so x can pass it by up to one unit: for
			// example, 31.5 becomes 32.5, after which that key no longer moves it.
			if (transform.position.x > -32)
			{
				Vector3 leftPos = transform.position;
				leftPos.x = transform.position.x - 1;
				transform.position = leftPos;
			}
		}
		if (Input.GetKey(KeyCode.RightArrow))
		{
			if (transform.position.x < 32)
			{
				Vector3 rightPos = transform.position;
				rightPos.x = transform.position.x + 1;
				transform.position = rightPos;
			}
		}
		// With "StoneLevel" at 1 the third found "Ninja" object is followed, otherwise the second.
		// The array must be longer than that index and the target's x must lie strictly between
		// -32 and 32, or the position is left unchanged.
		if (Variables.Debugger)
		{
			if (PlayerPrefs.GetInt("StoneLevel") == 1)
			{
				if (GameObject.FindGameObjectsWithTag("Ninja").Length > 2)
				{
					GameObject[] StoneSoldiers = GameObject.FindGameObjectsWithTag("Ninja");
					if (StoneSoldiers[2].transform.position.x > -32)
					{
						if (StoneSoldiers[2].transform.position.x < 32)
						{
							Vector3 stonePos = transform.position;
							stonePos.x = StoneSoldiers[2].transform.position.x;
							transform.position = stonePos;
						}
					}
				}
			}
			else
			{
				if (GameObject.FindGameObjectsWithTag("Ninja").Length > 1)
				{
					GameObject[] Soldiers = GameObject.FindGameObjectsWithTag("Ninja");
					if (Soldiers[1].transform.position.x > -32)
					{
						if (Soldiers[1].transform.position.x < 32)
						{
							Vector3 soldierPos = transform.position;
							soldierPos.x = Soldiers[1].transform.position.x;
							transform.position = soldierPos;
						}
					}
				}
			}
		}
	}

	public void Main()
	{
	}
}
