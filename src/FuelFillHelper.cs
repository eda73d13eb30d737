/*
 * Shows the fuel HUD and the fill-tank message while a Player-tagged object is inside the trigger,
 * and hides them on exit. On entry it also asks the EnterTrigger object's EnterPickup to check the
 * fuel level.
 */
using UnityEngine;
using UnityEngine.UI;
public class FuelFillHelper : MonoBehaviour
{
	bool insideTrigger;
	public GameObject fuelBar;
	public GameObject fuelTxt;
	public GameObject SimpleStatusBar;
	public GameObject FillTankMsg;

	// Use this for initialization
	void Start ()
	{
		
	}
	void OnTriggerEnter (Collider other)
	{
		// Matches the Player tag, not PPLAYER.
		if (other.tag == "Player") {
			insideTrigger = true;
			FillTankMsg.SetActive (true);
			SimpleStatusBar.GetComponent<Image>().enabled = true;
			fuelBar.GetComponent<Image>().enabled = true;
			fuelTxt.GetComponent<Text>().enabled = true;
			GameObject.Find ("EnterTrigger").GetComponent<EnterPickup> ().CheckFuelLevel ();
		}

	}
	void OnTriggerExit (Collider other)
	{
		if (other.tag == "Player") {
			insideTrigger = false;
			FillTankMsg.SetActive (false);
			SimpleStatusBar.GetComponent<Image>().enabled = false;
			fuelBar.GetComponent<Image>().enabled = false;
			fuelTxt.GetComponent<Text>().enabled = false;
		}
	}
}
