using UnityEngine;

/// <summary>
/// Warms the player at a lit campfire. SparkFire and SparkFireNew enable it when they light the
/// fire, and FireBurning disables it when the fire is spent.
/// </summary>
public class PlayerVitalsFire : MonoBehaviour {

	GameObject AdvancedPlayerMobile;

	// Awake runs while this is still disabled, before the fire is lit.
	void Awake () {
		AdvancedPlayerMobile = GameObject.Find("AdvancedPlayerMobile");
	}

	void OnTriggerStay (Collider other) {
		// Trigger messages reach disabled scripts too, so an unlit fire checks enabled.
		if (other.tag == "PPLAYER" && enabled) {
			AdvancedPlayerMobile.GetComponent<PlayerVitalsExample>().AtFire();
		}
	}

	void OnTriggerExit (Collider other) {
		if (other.tag == "PPLAYER" && enabled) {
			AdvancedPlayerMobile.GetComponent<PlayerVitalsExample>().NotAtFire();
		}
	}
}
