/*
 * Moves the player vertically at a speed set by the controls and handles trigger contacts: hazards
 * end the run, fish add time, and end markers extend the background.
 */
using UnityEngine;

public class Player : MonoBehaviour {
	public static Player Instance;
	public float force;
	public float yMax;
	public float yMin;
	public Animator maAnim;
	public BgController bgController;
	public ParticleSystem bubleParticle;
	public GameObject textCountObj;
    private float speed;

	public AudioSource ausoPlayer;
	public AudioClip plDie;
	public AudioClip catchFish;




	void Update () 
	{
		// speed is in units per second and keeps applying until ResetSpeed.
		transform.position += new Vector3(0,speed,0)*Time.deltaTime;	
	}

	public void SetSpeed(float speed)
	{
		// Starts the swim sound only if it is not already playing, so repeated presses do not
		// restart it; ResetSpeed stops it.
		if(!ausoPlayer.isPlaying)
		{
			ausoPlayer.Play();
		}
		this.speed = speed;
	}

	public void ResetSpeed()
	{
		ausoPlayer.Stop();
	
		speed = 0;

	}


	void OnTriggerEnter2D(Collider2D col)
	{
		print("@@@");
		if(col.CompareTag("Respawn"))
		{
			AudioSource.PlayClipAtPoint(plDie, Camera.main.transform.position);
			// GameControll.GameOver runs 1.5 seconds later through the private GameOver method.
			Invoke("GameOver", 1.5f);
			gameObject.SetActive(false);
			Instantiate(bubleParticle, transform.position, Quaternion.identity);
		}

		if(col.CompareTag("Fish"))
		{
			AudioSource.PlayClipAtPoint(catchFish, Camera.main.transform.position);
			maAnim.SetTrigger("Eat");
			Instantiate(textCountObj, col.transform.position, Quaternion.identity);
			// Each fish adds 10 to the timer; the fish is hidden until its background segment is
			// recycled.
			GameControll.Instance.timecount+=10;
			col.gameObject.SetActive(false);
		}

		if(col.CompareTag("EndPoint"))
		{
			bgController.AddNewBg();
		}


	}

	void GameOver()
	{
		GameControll.Instance.GameOver();
	}

}
