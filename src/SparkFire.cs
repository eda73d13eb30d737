using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Bow drill lighting: when a bow drill enters this trigger the linked campfire is switched on and
/// this trigger is disabled.
/// </summary>
public class SparkFire: MonoBehaviour
{
	
	public string ShowInfo;
	public string Hidenfo;
	public bool firelit;
	private GameObject GameCanvas;
	private GameObject UltimateInventoryPro;
	public GameObject DynamicCampFire;
	public GameObject setfiretrigger;
	public GameObject FireTrigger;

	bool insideTrigger;

	public GameObject Binit;
	public GameObject bowdrill;


	// Use this for initialization
	void Start ()
	{
		GameCanvas = GameObject.FindWithTag ("GameCanvas");
		UltimateInventoryPro = GameObject.FindWithTag ("UltimateInv");
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "PPLAYER") {
			insideTrigger = true;
			// The player's entry shows ShowInfo on the shared message text, and exit replaces it
			// with Hidenfo.
			GameCanvas.GetComponent<CraftingAndHealthMsgs> ().MsgText.text = ShowInfo;
		}
		// if we have bowdrill, make the campfire tag campfire so player can cook over it
		if( other.tag == "BowDrill") {
			insideTrigger = true;
			ActiveVehicle ();
			// The bow drill is reparented under Binit, and a fresh copy of the bow drill prefab goes
			// back into the inventory.
			other.transform.parent = Binit.transform;
			var bowdrillswap = Instantiate(bowdrill);
			UltimateInventoryPro.GetComponent<UI_Inventory>().PickupItem(bowdrillswap);
			UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
		}
	}
	void OnTriggerExit (Collider other)
	{
		if (other.tag == "PPLAYER") {
			insideTrigger = false;
			GameCanvas.GetComponent<CraftingAndHealthMsgs> ().MsgText.text = Hidenfo;
		}
	}

	
	public void ActiveVehicle ()
	{
		//this makes the campfire usable with ui coming up so player can cook with it
		DynamicCampFire.tag = "CampFire";
		DynamicCampFire.GetComponent<FireBurning> ().enabled = true;
		DynamicCampFire.GetComponent<PlayerVitalsFire> ().enabled = true;
		DynamicCampFire.GetComponent<CookingTriggerFish> ().enabled = true;
		DynamicCampFire.GetComponent<CookingPotTrigger> ().enabled = true;
		DynamicCampFire.GetComponent<CookingTrigger> ().enabled = true;
		DynamicCampFire.GetComponent<BoilWaterTrigger> ().enabled = true;
		DynamicCampFire.GetComponent<CookingTrigger> ().enabled = true;
		DynamicCampFire.GetComponent<BoxCollider> ().enabled = true;

		firelit = true;
		insideTrigger = false;
		GameCanvas.GetComponent<CraftingAndHealthMsgs> ().MsgText.text = Hidenfo;
		// Turning the trigger off means a second bow drill cannot light this fire again.
		FireTrigger.SetActive(false);

	}
}
