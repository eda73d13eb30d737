/*
 * Tracks whether the player is inside this trigger and fills any empty bottle that enters it with
 * dirty water through IsBottleinWater.
 */
using UnityEngine;
using UnityEngine.UI;

public class DrinkSeaWaterTrigger : MonoBehaviour
{
	bool insideTrigger;
	public KeyCode drinkwaterkey = KeyCode.E;
	GameObject Player;
	Text HelpText;
	Image handwater;

	// Use this for initialization
	void Start ()
	{
		Player = GameObject.FindWithTag ("PPLAYER");

	}
	
	// Update is called once per frame
	void Update ()
	{
		if (insideTrigger == true) {

		}
	}

	
	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "PPLAYER") {
			insideTrigger = true;

		}
		// Bottles are matched by the Emptybtl tag, and the collider must carry IsBottleinWater.
		if (other.tag == "Emptybtl") {
			other.GetComponent<IsBottleinWater> ().BottleFilledWithDirtyWater ();
		}
	}
	void OnTriggerExit (Collider other)
	{
		if (other.tag == "PPLAYER") {
			insideTrigger = false;
		}
	}
}
