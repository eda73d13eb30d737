/*
 * When the player enters the trigger, it adds 5 health through PlayerHealth1, plays the Apple
 * object's sound and posts the ate-apple message; every entry repeats this.
 */
using UnityEngine;

public class EatFishtrigger : MonoBehaviour
{
	
	bool insideTrigger;
	GameObject Player;
	GameObject MiniMapCircle;
	public GameObject apple;
	
	// Use this for initialization
	void Start ()
	{
		
		// Found by object name, not by tag.
		Player = GameObject.Find("PPLAYER");
		MiniMapCircle = GameObject.Find("MiniMapCircle");
	}
	
	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "PPLAYER") {
			insideTrigger = true;

			Player.GetComponent<PlayerHealth1>().Addhealthsmallfood(5);
			GameObject.Find("Apple").GetComponent<AudioSource>().Play();
			MiniMapCircle.GetComponent<PlayerMsgManager>().ateapple();
		}


	}
	void OnTriggerExit (Collider other)
	{
		if (other.tag == "PPLAYER") {
			insideTrigger = false;
		}
	}
}
