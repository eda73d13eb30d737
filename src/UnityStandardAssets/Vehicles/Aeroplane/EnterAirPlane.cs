namespace UnityStandardAssets.Vehicles.Aeroplane
{
	using UnityEngine;

	/// <summary>
	/// Fuel of the aeroplane; FuelFillAirplane adds to it.
	/// </summary>
	public class EnterAirPlane : MonoBehaviour
	{
		public float Fuel;

		public void FuelFiller (int fueladded)
		{
			Fuel += fueladded;
		}
	}
}
