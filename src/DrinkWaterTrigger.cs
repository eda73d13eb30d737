/*
 * Fresh water source: while the player is inside the trigger, each press of the drink key calls
 * drinkwater(100) on the player vitals. Empty bottles that enter get fresh water, and fish traps
 * that enter are marked as in water so FishTrap starts counting hours.
 */
using UnityEngine;
using UnityEngine.UI;

public class DrinkWaterTrigger : MonoBehaviour
{
	bool insideTrigger;
	public KeyCode drinkwaterkey = KeyCode.E;
	public GameObject AdvancedPlayerMobile;
	Text HelpText;
	Image handwater;
	
	// Use this for initialization
	void Start ()
	{

		AdvancedPlayerMobile = GameObject.Find ("AdvancedPlayerMobile");
		handwater = GameObject.Find("HandWater").GetComponent<Image> ();
		HelpText = GameObject.Find ("HelpText").GetComponent<Text> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// GetKeyDown fires once per press, so each press drinks once.
		if(insideTrigger == true && ControlFreak2.CF2Input.GetKeyDown(drinkwaterkey))
		{
			AdvancedPlayerMobile.GetComponent<PlayerVitalsExample>().drinkwater(100);
		}
	}
	
	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "PPLAYER") {
			insideTrigger = true;
			HelpText.text = "Drink Fresh Water ?";
			handwater.enabled = true;
		}
		if (other.tag == "Emptybtl") {
			other.GetComponent<IsBottleinWater> ().BottleFilledWithFreshWater ();
		}
		// fish trap
		if (other.tag == "FishTrap") {
			other.GetComponent<FishTrap> ().IsTrapInWater = true;
		}
	}
	void OnTriggerExit (Collider other)
	{
		if (other.tag == "PPLAYER") {
			insideTrigger = false;
			HelpText.text = "";
			handwater.enabled = false;
		}
	}
}
