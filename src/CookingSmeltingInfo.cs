/*
 * Shared flag holder on the game canvas; other scripts set and read these booleans, for example
 * WorkbenchTrigger sets AtWorkbench.
 */
using UnityEngine;
using UnityEngine.UI;

public class CookingSmeltingInfo : MonoBehaviour
{

	public bool FireReadyForCooking;
	public bool FurnaceReadyForSmelting;
	public bool bottleInWater;
	public bool bottleInfire;
	public bool FuelInTruck;
	public bool AtWorkbench;
	// Use this for initialization
	void Start ()
	{
	
	}

	public void whatever ()
	{
		bottleInWater = false;
	}
}
