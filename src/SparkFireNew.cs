/*
 * Lights a crafted campfire when a bow drill enters the trigger. The player entering or leaving
 * the trigger swaps the prompt between ShowInfo and Hidenfo. When a bow drill enters, it is
 * snapped to bowdrillpos and a 5-second cutscene starts with the game cameras off. Two seconds
 * into the cutscene, ActiveVehicle lights the fire. Once the fire is lit, Update disables the fire
 * trigger and the script on it.
 */
using UnityEngine;
using System.Collections;
using ControlFreak2;

public class SparkFireNew : MonoBehaviour {

	public string ShowInfo;
	public string Hidenfo;
	public bool firelit;
	private GameObject GameCanvas;
	public GameObject DynamicCampFire;
	public GameObject CraftedCampFire;
	public GameObject setfiretrigger;
	public GameObject FireTrigger;
	public GameObject ignitefireman;
	public GameObject bowdrillpos;
	private bool insideTrigger;
	public KeyCode pickupKey = KeyCode.E;
	
	
	// Use this for initialization
	void Start () {
		
		GameCanvas = GameObject.FindWithTag("GameCanvas");
	}
	
	
	void Update(){

		// Once firelit is set, every frame turns off the fire trigger's collider, hides the prompt
		// and disables the SparkFireNew on FireTrigger. This stops that component's Update.
		if (firelit){
			FireTrigger.GetComponent<BoxCollider>().enabled = false;
			GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = Hidenfo;
			FireTrigger.GetComponent<SparkFireNew>().enabled = false;
			}
	}
	
	void OnTriggerEnter (Collider other) {
		if (other.tag == "Player"){
			insideTrigger = true;
			GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = ShowInfo;
		}

		if (other.tag == "BowDrill"){
			
			// The drill takes on the marker's world pose. It is parented and then unparented
			// straight away, so it ends up with no parent but keeps that pose.
			other.transform.position = bowdrillpos.transform.position;
			other.transform.rotation = bowdrillpos.transform.rotation;
			other.transform.parent = bowdrillpos.transform;
			other.transform.parent = null;
			
			StartCoroutine(showplayer());
			
			
			}

	}
	
	void OnTriggerExit (Collider other) {
		if (other.tag == "Player"){
			insideTrigger = false;
			GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = Hidenfo;

		}

	}

	IEnumerator showplayer ()
	{
		// Both cameras are looked up by name and turned off for the cutscene, then switched back
		// on 5 seconds later at the end of showplayer.
		GameObject.Find ("FPSCamera").GetComponent<Camera> ().enabled = false;
		GameObject.Find ("WeaponCamera").GetComponent<Camera> ().enabled = false;
		ignitefireman.SetActive(true);
		yield return new WaitForSeconds(2);
		ActiveVehicle();
		yield return new WaitForSeconds(3);
		GameObject.Find ("FPSCamera").GetComponent<Camera> ().enabled = true;
		GameObject.Find ("WeaponCamera").GetComponent<Camera> ().enabled = true;
		ignitefireman.SetActive(false);
		FireTrigger.SetActive(false);

		StopCoroutine (showplayer());
		FireTrigger.SetActive(false);
	}

	/// <summary>
	/// Lights the fire by switching the crafted campfire's collider and placement trigger off, and
	/// turning on the dynamic fire's collider, burning, vitals and cooking components.
	/// </summary>
	public void ActiveVehicle()
	{
	DynamicCampFire.tag = "CampFire"; // set as fire for continuous burning..
		firelit = true;
		CraftedCampFire.GetComponent<BoxCollider>().enabled = false;
		CraftedCampFire.GetComponent<CampfireItemPlacementTrigger>().enabled = false;
		DynamicCampFire.GetComponent<BoxCollider>().enabled = true;
		DynamicCampFire.GetComponent<PlayerVitalsFire>().enabled = true;
		DynamicCampFire.GetComponent<FireBurning>().enabled = true;
		DynamicCampFire.GetComponent<CookingTrigger>().enabled = true;
		DynamicCampFire.GetComponent<CookingTriggerFish>().enabled = true;
		DynamicCampFire.GetComponent<CookingPotTrigger>().enabled = true;

		
		
	}


}
