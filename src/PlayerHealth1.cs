/*
 * Keeps the player's condition flags and health and switches effect components on
 * AdvancedPlayerMobile: Hitplayer enables vp_Degenerator, and Warmingup clears freezing and
 * disables it. The two poisoning methods enable poisioned and start a coroutine that disables it
 * after 10 seconds for water or 20 seconds for food. CheckPlayerCondiotion acts only on freezing,
 * hitting the player when the weather temperature is 50 or lower.
 */
using UnityEngine;
using System.Collections;
[RequireComponent (typeof (AudioSource))]
public class PlayerHealth1 : MonoBehaviour {
	GameObject uniStormSystem;
	UniStormMobileWeatherSystem_C uniStormSystemScript;
	public GameObject AdvancedPlayerMobile;
	public bool hunger;
	public bool dehydrated;
	public bool freezing;
	public bool drowning;
	public float health = 100f;
	void Awake () 
	{
		uniStormSystem = GameObject.Find ("UniStormSystemEditor");
		uniStormSystemScript = uniStormSystem.GetComponent<UniStormMobileWeatherSystem_C> ();
	}
	public void CheckPlayerCondiotion ()
	{
		if (hunger == true) {
		}
		if (dehydrated == true) {
		}
		// Both conditions are needed: with freezing true, a temperature of 55 does nothing, while
		// 50 hits the player.
		if (freezing == true && uniStormSystemScript.temperature <= 50) {
			Hitplayer ();
		}
	}
	public void Hitplayer ()
	{
		AdvancedPlayerMobile.GetComponent<vp_Degenerator> ().enabled = true; // hit player
	}
	public void foodpoisioning ()
	{
		AdvancedPlayerMobile.GetComponent<poisioned> ().enabled = true;
		StartCoroutine (Stopfoodpoisioning ());
	}
	public void waterpoisioning ()
	{
		AdvancedPlayerMobile.GetComponent<poisioned> ().enabled = true;
		StartCoroutine (Stopwaterpoisioning ());
	}
	IEnumerator Stopwaterpoisioning ()
	{
		yield return new WaitForSeconds (10f);
		AdvancedPlayerMobile.GetComponent<poisioned> ().enabled = false;
		StopCoroutine (Stopwaterpoisioning ());
	}
	IEnumerator Stopfoodpoisioning ()
	{
		yield return new WaitForSeconds (20f);
		AdvancedPlayerMobile.GetComponent<poisioned> ().enabled = false;
		StopCoroutine (Stopfoodpoisioning ());
	}
	public void Freezing ()
	{
		freezing = true;
	}
	public void Warmingup ()
	{
		freezing = false;
		AdvancedPlayerMobile.GetComponent<vp_Degenerator> ().enabled = false;
	}
	public void Hunger ()
	{
		hunger = true;
	}
	public void Dehydrated ()
	{
		dehydrated = true;
	}
	public void noHunger ()
	{
		hunger = false;
	}
	public void noDehydrated ()
	{
		dehydrated = false;
	}
	/// <summary>
	/// Health is not clamped here: 100 plus 5 gives 105.
	/// </summary>
	public void Addhealthsmallfood (int healthadded)
	{
		health += healthadded;
	}
}
