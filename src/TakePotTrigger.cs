/*
 * Lets the player take the pot off the fire. Entering the trigger shows ShowInfo and sets
 * insideTrigger. Pressing pickupKey while inside sets droppot on the fire's CookingPotTrigger
 * before calling its takepot, and leaving shows Hidenfo.
 */
using UnityEngine;
using ControlFreak2;

public class TakePotTrigger : MonoBehaviour {

	public string ShowInfo;
	public string Hidenfo;
	private GameObject GameCanvas;
	public bool insideTrigger;
	public GameObject DynamicCampFire;
	public KeyCode pickupKey = KeyCode.E;
	
	void Start () {
		
		GameCanvas = GameObject.FindWithTag("GameCanvas");
		
	}
	
	void Update () {

		// The key only counts while insideTrigger is true, which the player's own enter and exit
		// events keep up to date.
		if (CF2Input.GetKeyDown(pickupKey) && insideTrigger){
			takepotofffire();
		}
	}

	public void takepotofffire(){

		DynamicCampFire.GetComponent<CookingPotTrigger>().droppot = true;
		DynamicCampFire.GetComponent<CookingPotTrigger>().takepot();
	}
	
	void OnTriggerEnter (Collider other) {
		if (other.tag == "Player"){
			insideTrigger = true;
			GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = ShowInfo;
		}
	}
	
	
	void OnTriggerExit (Collider other) {
		if (other.tag == "Player"){
			insideTrigger = false;
			GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = Hidenfo;
		}

		
		
	}
}
