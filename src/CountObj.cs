/*
 * Scales the text toward unit scale at 4 per second while its alpha drops by 2 per second, then
 * destroys itself; from scale 0 this takes 0.25 seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CountObj : MonoBehaviour {
	public Transform textCount;
	// Use this for initialization
	void Start () {
		StartCoroutine(cStart());
	}
	
	IEnumerator cStart()
	{
		while(true)
		{
			if(textCount.localScale.x==1)
			{
				break;
			}
			textCount.localScale = Vector3.MoveTowards(textCount.localScale,Vector3.one, Time.deltaTime*4);
			textCount.GetComponent<Text>().color = new Color(1,1,1, textCount.GetComponent<Text>().color.a - Time.deltaTime*2);
			yield return null;
		}
		Destroy(gameObject);
		yield return null;
	}

}
