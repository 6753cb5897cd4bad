/*
 * Puts the numbers 0 to 45 into postr in shuffled order on Awake, and plays the animation clip
 * that matches the stored controls setting.
 */
using UnityEngine;
using System.Collections.Generic;
public class camera : MonoBehaviour {
	public List <int> postr;

	void Awake()
	{
		for (int i = 0; i <= 45; i++)
		{
			postr.Add(i);
		}
		for (int i = 0; i <= 45; i++)
		{
			int temp = postr[i];
			// Integer Random.Range excludes its top, so each swap draws from the unplaced tail.
			int randomIndex = Random.Range(i, postr.Count);
			postr[i] = postr[randomIndex];
			postr[randomIndex] = temp;
		}
	}

	public void ChangeControl()
	{
		switch (PlayerPrefs.GetInt ("controls")) {
		case 0:
			this.gameObject.GetComponent<Animation>().Play("control1");
			break;
		case 1:
			this.gameObject.GetComponent<Animation>().Play("control2");
			break;
		case 2:
			this.gameObject.GetComponent<Animation>().Play("control3");
			break;
		}
	}

}
