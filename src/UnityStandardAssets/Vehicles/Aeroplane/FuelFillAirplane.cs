/*
 * When a Petrol-tagged object enters the trigger, it adds 50 fuel to the plane through
 * EnterAirPlane and puts a new empty bottle into the inventory. It then disables the can's damage
 * handler and bins the can through FiilTank.binit.
 */
namespace UnityStandardAssets.Vehicles.Aeroplane
{
	using UnityEngine;

	public class FuelFillAirplane : MonoBehaviour
	{
		bool insideTrigger;
		public bool Fueling;
		public GameObject EmptyWaterBottle;
		public GameObject EnterPlane;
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
			// The fuel is added before the bottle pickup and the display refresh.
			EnterPlane.GetComponent<EnterAirPlane> ().FuelFiller (50);
			var emptybottle = Instantiate (EmptyWaterBottle);
			UltimateInventoryPro.GetComponent<UI_Inventory> ().PickupItem (emptybottle);
			UltimateInventoryPro.GetComponent<UI_Inventory> ().UpdateInventoryUI ();
		}
	}
}
