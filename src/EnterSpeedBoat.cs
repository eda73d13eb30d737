using UnityEngine;

/// <summary>
/// Fuel of the speed boat; FuelFillBoat adds to it.
/// </summary>
public class EnterSpeedBoat : MonoBehaviour {

	public float Fuel;

	public void FuelFiller (int fueladded) {
		Fuel += fueladded;
	}
}
