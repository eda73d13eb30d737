using UnityEngine;

/// <summary>
/// Missions on the mission canvas, kept in PlayerPrefs: the crates found, and the boil-water and
/// cook-a-fish missions that IsBottleInfire and IsFishonCampfire report while their key is 0.
/// </summary>
public class CraftingMissions : MonoBehaviour {

	public int CratesFound;

	public void AddCrate (int crates) {
		CratesFound = PlayerPrefs.GetInt("CratesFound") + crates;
		PlayerPrefs.SetInt("CratesFound", CratesFound);
	}

	public void BoilsomeWater () {
		PlayerPrefs.SetInt("BoilWater", 1);
	}

	public void CookaFish () {
		PlayerPrefs.SetInt("CookFish", 1);
	}
}
