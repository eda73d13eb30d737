using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fuel of the pickup truck, on the EnterTrigger object. FuelFiller adds to it, and CheckFuelLevel
/// shows it on the fuel bar and text that FuelFillHelper switches on.
/// </summary>
public class EnterPickup : MonoBehaviour {

	public float Fuel;
	public float MaxFuel = 100f;
	public Image fuelBar;
	public Text fuelTxt;

	public void FuelFiller (int fueladded) {
		Fuel += fueladded;
	}

	public void CheckFuelLevel () {
		fuelBar.fillAmount = Fuel / MaxFuel;
		fuelTxt.text = "Fuel:" + Mathf.Round(Fuel);
	}
}
