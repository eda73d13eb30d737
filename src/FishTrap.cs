/*
 * Timed fish trap that counts only while in water: once IsTrapInWater is set, Update schedules
 * addanhour two seconds after minuteCounter reaches 59, adding one to hourspast per in-game hour.
 * From 20 to 99 hours FishCaught holds. At exactly 100 the trap leaves the water, the prompts
 * clear and PassToBin.SendToBin retires it. Trigger callbacks track the PPLAYER collider and set
 * the HUD prompts, and TakeFish resets the count and adds a fish item to the inventory.
 */
using UnityEngine;
using UnityEngine.UI;

public class FishTrap : MonoBehaviour
{
	public bool insideTrigger;
	public KeyCode InteractionKey = KeyCode.E;
	public bool FishCaught;
	/// <summary>
	/// Set true by DrinkWaterTrigger and FillWaterTrigger on entry, and cleared here at 100 hours.
	/// </summary>
	public bool IsTrapInWater;
	public GameObject FishSpawn;
	GameObject FishSpawnPickup;
	GameObject GameCanvas;
	GameObject inventory;
	Text TrapTextInteract;
	Text HelpText;
	Image handwater;
	UniStormMobileWeatherSystem_C uniStormSystem;
	GameObject uniStormObject;
	public int hourspast;
	public bool AddHour;

	// Use this for initialization
	void Start ()
	{
		uniStormObject = GameObject.Find ("UniStormSystemEditor");
		uniStormSystem = uniStormObject.GetComponent<UniStormMobileWeatherSystem_C> ();
		handwater = GameObject.Find("HandWater").GetComponent<Image> ();
		HelpText = GameObject.Find ("HelpText").GetComponent<Text> ();
		TrapTextInteract = GameObject.Find ("TrapTextInteract").GetComponent<Text> ();
		inventory = GameObject.FindWithTag ("UltimateInv");
		GameCanvas = GameObject.FindWithTag ("GameCanvas");
		FishSpawnPickup = FishSpawn;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// AddHour blocks further scheduling while minuteCounter stays at 59 or above and clears
		// once it leaves 59; the hour lands two seconds after it is scheduled.
		if (IsTrapInWater == true && uniStormSystem.minuteCounter >= 59 && AddHour == false) {
			AddHour = true;
			Invoke ("addanhour", 2);
		}
		if (uniStormSystem.minuteCounter < 59) {
			AddHour = false;
		}

		// For example, 20 in-game hours after being placed in water, the fish counts as caught.
		if (hourspast >= 20 && hourspast <= 99) {
			FishCaught = true;
		}
		if (hourspast == 100) {
			FishCaught = false;
			IsTrapInWater = false;
			insideTrigger = false;
			HelpText.text = "";
			TrapTextInteract.text = "";
			handwater.enabled = false;
			GetComponent<PassToBin> ().SendToBin();
		}

		if (FishCaught == true && insideTrigger == true) {
			TrapTextInteract.text = "You trapped a fish";
			HelpText.text = "Take fish ?";
			handwater.enabled = true;
			if (ControlFreak2.CF2Input.GetKeyUp (InteractionKey)) {
				TakeFish ();
			}
		}
	}

	/// <summary>
	/// Invoked by name, so the string in Update must match.
	/// </summary>
	public void addanhour ()
	{
		hourspast += 1;
	}
	
	public void CaughtFish ()
	{
		FishCaught = true;
	}

	public void TakeFish ()
	{
		// IsTrapInWater stays true, so the count restarts from 0 toward the next 20 hours.
		hourspast = 0;
		FishCaught = false;
		HelpText.text = "";
		TrapTextInteract.text = "Empty fish trap";
		handwater.enabled = false;
		var fishreward = Instantiate (FishSpawn);
		inventory.GetComponent<UI_Inventory> ().PickupItem (fishreward);
		GameCanvas.GetComponent<CraftingAndHealthMsgs> ().AddTrappedFishMsgs ();
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "PPLAYER" && FishCaught == false) {
			insideTrigger = true;
			TrapTextInteract.text = "Empty fish trap";

		}
		if (other.tag == "PPLAYER" && FishCaught == true) {
			insideTrigger = true;
			TrapTextInteract.text = "You trapped a fish";
			HelpText.text = "Take fish ?";
			handwater.enabled = true;
		}
	}
	void OnTriggerExit (Collider other)
	{
		if (other.tag == "PPLAYER") {
			insideTrigger = false;
			HelpText.text = "";
			TrapTextInteract.text = "";
			handwater.enabled = false;
		}
	}
}
