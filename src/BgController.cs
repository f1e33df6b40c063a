/*
 * Scrolls a pooled chain of background segments left at a rising speed. Each new segment is placed
 * where the previous one ends, and at most three stay active. The player calls AddNewBg when it
 * touches an end marker.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;


public class BgController : MonoBehaviour {
	public Transform bgParent;
	public List<BgObj> bgList = new List<BgObj>();
	public List<BgObj> activeBg = new List<BgObj>();
	public Transform lastPoint;
	public float multiply = 1f;
	// Use this for initialization
	void Start () {

        AddNewBg();
	}
	
	// Update is called once per frame
	void Update () {
        
		bgParent.Translate(Vector3.left*Time.deltaTime * multiply);
		// Speed grows by 0.008 per second, so starting from 1 it reaches the clamp of 3 after 250
		// seconds.
		multiply+=Time.deltaTime*0.008f;
		multiply = Mathf.Clamp(multiply, 1, 3);
	}

	public BgObj GetFreeBg()
	{
		int rnd = 0;
		bool found = false;
		do
		{
			// Keeps drawing random indices until an inactive segment turns up, so at least one
			// pooled segment must be inactive.
			rnd = Random.Range(0,bgList.Count);
			if(!bgList[rnd].isActive)
			{
				found = true;
			}

		}while(!found);

		return bgList[rnd];

	}

	public void AddNewBg()
	{
		BgObj bg = GetFreeBg();
		bg.gameObject.transform.parent = bgParent;
		bg.SetEnabledBG();
		bg.gameObject.transform.position = lastPoint.position;
		lastPoint = bg.endPoint;
		activeBg.Add(bg);
		if(activeBg.Count>3)
		{
			activeBg[0].SetDisable();
			activeBg.RemoveAt(0);
		}
	}

}
