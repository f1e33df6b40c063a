/*
 * Main menu buttons: each plays a click sound, then starts the game, quits, opens a store page or
 * begins the ad-removal purchase.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour 
{
	public AudioClip clip;
	// Use this for initialization
	void Start () 
	{
		Time.timeScale = 1;
		// Hides the purchase button once ads are disabled, first checking that an object with that
		// name exists.
		if(ManagerGoogle.Instance.IsAdvertsDisabled && GameObject.Find("PurchBtn"))
		{
			GameObject.Find("PurchBtn").SetActive(false);
		}

	}
		

	public void Exit()
	{
		AudioSource.PlayClipAtPoint(clip, Camera.main.transform.position);
		Application.Quit();
	}


	public void Play()
	{
		AudioSource.PlayClipAtPoint(clip, Camera.main.transform.position);
		// Loads build index 2, the same index that Restart reloads.
		Application.LoadLevel(2);

	}

	public void Rate()
	{
		AudioSource.PlayClipAtPoint(clip, Camera.main.transform.position);
		Application.OpenURL("market://details?id=" + Application.identifier);
	}

	public void GetPro()
	{
		AudioSource.PlayClipAtPoint(clip, Camera.main.transform.position);
		Application.OpenURL("market://details?id=com.example.fishgamepro");
	}

	public void Noads()
	{
		AudioSource.PlayClipAtPoint(clip, Camera.main.transform.position);
		UnityServises.Purchaser.Instance.BuyProductID("noads");
	}

}
