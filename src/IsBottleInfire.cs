using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Turns a bottle on the fire into purified water: 27 s of boiling, then the cooked message for 3
/// s.
/// </summary>
public class IsBottleInfire : MonoBehaviour {

	private GameObject GameCanvas;
	private GameObject MissionCanvas;
	public GameObject PurifiedWaterBottle;
	public bool boiled;
	Text msgText;
	/// <summary>
	/// Read from PlayerPrefs; 0 means the boil-water mission has not been reported yet.
	/// </summary>
	public int BoilWater;
	public string CookedMsg = string.Empty;
	public string noname = string.Empty;

	private void Start () {

		msgText = GameObject.Find("MsgText").GetComponent<Text>();
		
	}

	
	IEnumerator Startboilingwater (){
		yield return new WaitForSeconds (27);
		// Shows CookedMsg for 3 s before destroy() clears the text.
		msgText.text = CookedMsg; // bottle of purified water...
		yield return new WaitForSeconds (3);
		destroy();
	}

	public void destroy(){

		BoilWater = PlayerPrefs.GetInt("BoilWater");
		if (BoilWater == 0){
			MissionCanvas = GameObject.FindWithTag("missioncanvas");
			MissionCanvas.GetComponent<CraftingMissions>().BoilsomeWater();	
		}

		// Unparented first so the purified bottle survives when this object is destroyed.
		PurifiedWaterBottle.transform.parent = null;
		PurifiedWaterBottle.SetActive (true);

		msgText.text = noname; //  reset message...

		Destroy (this.gameObject);
	}

	void Update () {


		// Setting boiled starts one run; clearing it keeps a second run from showing the message
		// again after destroy() resets it.
		if (boiled){
			boiled = false;
			StartCoroutine (Startboilingwater());
		}
	}
}
