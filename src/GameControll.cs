/*
 * Runs the game scene: a rising timer that also serves as the score, pause and game-over states
 * through Time.timeScale, scene changes, and the up and down buttons that drive the player. Other
 * scripts reach it through the static Instance set in Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameControll : MonoBehaviour {

	public static GameControll Instance;
	public GameObject pausewindow;
	public GameObject Gameover;
	bool pause;
	public AudioClip butpres;
	public AudioClip gameOver;
	public Text time;
	public Text counttxtGO;
	public Player mcPlayer;
	public float timecount=60;
	public float moveScore;
	void Awake ()
	{
		Instance = this;
		Time.timeScale = 1;
		// Overrides the inspector value so the timer starts from zero; fish catches add to it.
		timecount = 0;
	}
	// Update is called once per frame
	void Update () 
	{
		timecount += Time.deltaTime;
		time.text = timecount.ToString("F0");
	}

	public void Pause()
	{
		AudioSource.PlayClipAtPoint(butpres, Camera.main.transform.position);
		pause = !pause;
		if(pause)
		{
			pausewindow.SetActive(true);
			Time.timeScale = 0;
		}
		if(!pause)
		{
			pausewindow.SetActive(false);
			Time.timeScale = 1;
		}
	}
	public void GameOver()
	{
		Time.timeScale = 0;
		AudioSource.PlayClipAtPoint(gameOver, Camera.main.transform.position);
		// Appends to whatever text the label already holds, so the final time follows that prefix.
		counttxtGO.text+=timecount.ToString("F0");
		Gameover.SetActive(true);

	}

	public void Restart()
	{
		Time.timeScale = 1;
		AudioSource.PlayClipAtPoint(butpres, Camera.main.transform.position);
		RalsaRo_Ftp_Advertise.AdvertiseManager.Instance.ShowLocalAdvertise();
		Application.LoadLevel(2);
	}
	public void Back()
	{
		Time.timeScale = 1;

		AudioSource.PlayClipAtPoint(butpres, Camera.main.transform.position);
		RalsaRo_Ftp_Advertise.AdvertiseManager.Instance.ShowLocalAdvertise();
		Application.LoadLevel(1);
	}

	public void PressUP()
	{

		mcPlayer.SetSpeed(moveScore);
	}
	public void PressDown()
	{

		mcPlayer.SetSpeed(-moveScore);
	}

	public void ResetSpeed()
	{
		mcPlayer.ResetSpeed();
	}
}
