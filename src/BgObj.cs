/*
 * A pooled background segment whose end marker tells the controller where the next segment goes;
 * disabling it restores its eaten fish for reuse.
 */
using UnityEngine;
using System.Collections.Generic;

public class BgObj : MonoBehaviour {
	public Transform endPoint;
	public List<GameObject> fishes = new List<GameObject>();
	public bool isActive;


	public void ResetFish()
	{
		foreach(GameObject go in fishes)
		{
			go.SetActive(true);
		}
	}


	public void SetEnabledBG()
	{
		gameObject.SetActive(true);
		isActive= true;
	}

	public void SetDisable()
	{
		ResetFish();
		isActive = false;
		gameObject.SetActive(false);
	}
}
