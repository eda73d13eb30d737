using UnityEngine;

/// <summary>
/// The player's water, food and warmth, up to 100 each. Drinking and eating raise them at once;
/// a frame after AtFire was called warms the player, as a lit fire calls it on every physics step,
/// and NotAtFire stops the warming at once.
/// </summary>
public class PlayerVitalsExample : MonoBehaviour {

	public float Water = 100f;
	public float Food = 100f;
	public float Warmth = 100f;
	public float WarmthPerSecond = 1f;
	public bool atFire;

	// Update is called once per frame
	void Update () {
		if (atFire) {
			Warmth += WarmthPerSecond * Time.deltaTime;
			if (Warmth > 100) {
				Warmth = 100;
			}
			atFire = false;
		}
	}

	public void drinkwater (int wateradded) {
		Water += wateradded;
		if (Water > 100) {
			Water = 100;
		}
	}

	public void eatberrys (int berrys) {
		Food += berrys;
		if (Food > 100) {
			Food = 100;
		}
	}

	public void AtFire () {
		atFire = true;
	}

	public void NotAtFire () {
		atFire = false;
	}
}
