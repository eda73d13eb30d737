/*
 * When a Petrol-tagged object enters the trigger, it adds 50 fuel through EnterTrigger's
 * EnterPickup and swaps the can for a new empty bottle in the inventory. It then disables the
 * can's damage handler and bins the can through FiilTank.binit.
 */
using UnityEngine;

public class FuelTruckTrigger : MonoBehaviour
{
	bool insideTrigger;
	public bool Fueling;
	public GameObject EmptyWaterBottle;
	public GameObject EnterTrigger;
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
		EnterTrigger.GetComponent<EnterPickup> ().FuelFiller (50);
		var emptybottle = Instantiate (EmptyWaterBottle);
		UltimateInventoryPro.GetComponent<UI_Inventory> ().PickupItem (emptybottle);
		// Also removes one unit of inventory item 16 through DecreaseItem(16, 1).
		UltimateInventoryPro.GetComponent<UI_Inventory> ().DecreaseItem (16, 1);
		UltimateInventoryPro.GetComponent<UI_Inventory> ().UpdateInventoryUI ();
	}
}
