/*
 * When a Petrol-tagged object enters the trigger, it adds 50 fuel to the boat through
 * EnterSpeedBoat and puts a new empty bottle into the inventory. It then disables the can's damage
 * handler and bins the can through FiilTank.binit.
 */
using UnityEngine;

public class FuelFillBoat : MonoBehaviour
{
	bool insideTrigger;
	public bool Fueling;
	public GameObject EmptyWaterBottle;
	public GameObject BoatEnterTrigger;
	public GameObject UltimateInventoryPro;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Petrol") {
			insideTrigger = true;
			fill ();
			other.GetComponent<vp_DamageHandler> ().enabled = false;
			other.GetComponent<FiilTank> ().binit ();
		}
	}
	void OnTriggerExit (Collider other)
	{
		if (other.tag == "Petrol") {
			insideTrigger = false;
		}
	}
	public void fill ()
	{
		BoatEnterTrigger.GetComponent<EnterSpeedBoat> ().FuelFiller (50);
		var emptybottle = Instantiate (EmptyWaterBottle);
		UltimateInventoryPro.GetComponent<UI_Inventory> ().PickupItem (emptybottle);
		// Refreshes the inventory display after the pickup so the new bottle appears.
		UltimateInventoryPro.GetComponent<UI_Inventory> ().UpdateInventoryUI ();
	}
}
