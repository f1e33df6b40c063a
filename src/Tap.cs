/*
 * Tapping this object's collider sets the player's vertical speed to its force value.
 */
using UnityEngine;

public class Tap : MonoBehaviour {
	Player player;
	// Use this for initialization
	void Start () {
		player = FindObjectOfType<Player>();
	}

	void OnMouseDown()
	{
		player.SetSpeed(player.force);
	}
}
