/*
 * Timed animal trap: Update polls the weather system's minuteCounter and, when it reaches 59,
 * schedules addanhour so hourspast gains one per in-game hour. From 20 to 99 hours the trap holds
 * an animal, with the trapdoor moved to the closed marker and the latch hidden. At exactly 100 the
 * prompts clear and PassToBin.SendToBin retires the trap. Trigger callbacks track the PPLAYER
 * collider and set the HUD prompts, and TakeAnimal resets the count, adds meat to the inventory
 * and reopens the trap.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnimalTrap : MonoBehaviour
{
	public bool insideTrigger;
	public KeyCode InteractionKey = KeyCode.E;
	public bool AnimalCaught;
	public GameObject AnimalSpawn;
	GameObject AnimalSpawnPickup;
	GameObject GameCanvas;
	GameObject inventory;
	Text TrapTextInteract;
	Text HelpText;
	Image handwater;
	UniStormMobileWeatherSystem_C uniStormSystem;
	GameObject uniStormObject;
	/// <summary>
	/// In-game hours since the trap was last emptied; for example, 20 sets AnimalCaught and 100
	/// retires the trap.
	/// </summary>
	public int hourspast;
	public bool AddHour;
	public GameObject trapdoor;
	public GameObject traplatch;
	public GameObject trpopen;
	public GameObject trpclosed;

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
		AnimalSpawnPickup = AnimalSpawn;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// minuteCounter stays at 59 or above for several frames, so AddHour blocks repeat
		// scheduling until the counter leaves 59; addanhour runs two seconds after it is scheduled.
		if (uniStormSystem.minuteCounter >= 59 && AddHour == false) {
			AddHour = true;
			Invoke ("addanhour", 2);
		}
		if (uniStormSystem.minuteCounter < 59) {
			AddHour = false;
		}

		if (hourspast >= 20 && hourspast <= 99) {
			AnimalCaught = true;
			trapdoor.transform.position = trpclosed.transform.position;
			traplatch.SetActive(false);
		}
		if (hourspast == 100) {
			AnimalCaught = false;
			insideTrigger = false;
			HelpText.text = "";
			TrapTextInteract.text = "";
			handwater.enabled = false;
			// Repeats on each frame in which hourspast equals 100.
			GetComponent<PassToBin> ().SendToBin();
		}

		if (AnimalCaught == true && insideTrigger == true) {
			TrapTextInteract.text = "You trapped a rabbit";
			HelpText.text = "Take Meat ?";
			handwater.enabled = true;
			// GetKeyUp fires once when InteractionKey is released, so holding the key takes only
			// one reward.
			if (ControlFreak2.CF2Input.GetKeyUp (InteractionKey)) {
				TakeAnimal ();
			}
		}
	}

	/// <summary>
	/// Called by name through Invoke, so renaming it stops the hour count.
	/// </summary>
	public void addanhour ()
	{
		hourspast += 1;
	}
	
	public void CaughtAnimal ()
	{
		AnimalCaught = true;
	}

	public void TakeAnimal ()
	{
		// Back to 0, so the next catch needs another 20 in-game hours.
		hourspast = 0;
		AnimalCaught = false;
		HelpText.text = "";
		TrapTextInteract.text = "Empty animal trap";
		handwater.enabled = false;
		var meatreward = Instantiate (AnimalSpawn);
		inventory.GetComponent<UI_Inventory> ().PickupItem (meatreward);
		GameCanvas.GetComponent<CraftingAndHealthMsgs> ().AddTrappedAnimalMsgs ();
		trapdoor.transform.position = trpopen.transform.position;
		traplatch.SetActive(true);
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "PPLAYER" && AnimalCaught == false) {
			insideTrigger = true;
			TrapTextInteract.text = "Empty animal trap";

		}
		if (other.tag == "PPLAYER" && AnimalCaught == true) {
			insideTrigger = true;
			TrapTextInteract.text = "You trapped a rabbit";
			HelpText.text = "Take Meat ?";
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
