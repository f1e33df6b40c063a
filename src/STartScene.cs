/*
 * Waits two seconds, then loads the scene at build index 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class STartScene : MonoBehaviour {

	// Use this for initialization
	void Start () {

		Invoke("LoadScene",2);
	}

	void LoadScene()
	{
		SceneManager.LoadScene(1);
	}
}
