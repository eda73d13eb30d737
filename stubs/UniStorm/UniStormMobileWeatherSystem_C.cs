// Stand-in for UniStorm's mobile weather system: the temperature and the clock's game minutes.
using UnityEngine;

public class UniStormMobileWeatherSystem_C : MonoBehaviour
{
	public int temperature;
	public float minuteCounter;
	/// <summary>
	/// Game minutes that pass in one second of game time, set by the scene.
	/// </summary>
	public float minutesPerSecond = 1;

	void Update()
	{
		minuteCounter += minutesPerSecond * Time.deltaTime;
		// Minute 59 is followed by minute 0 of the next game hour.
		if (minuteCounter >= 60)
			minuteCounter -= 60;
	}
}
