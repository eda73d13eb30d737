using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Cooks a fish: flames appear after 16 s, the message after 10 more, and the fish is swapped 3 s
/// later, 29 s in all.
/// </summary>
public class IsFishonCampfire : MonoBehaviour {

	private GameObject MissionCanvas;
	private GameObject DynamicCampFire;
	public GameObject CookedFish;
	public GameObject CookingFlames;
	Text msgText;
	public bool Cook;
	public int CookFish;
	public string CookedMsg = string.Empty;
	public string noname = string.Empty;


	// Use this for initialization
	void Start () {

		msgText = GameObject.Find("MsgText").GetComponent<Text>();

		
	}

	IEnumerator StartCooking (){
		yield return new WaitForSeconds(16);
		CookingFlames.SetActive (true);
		yield return new WaitForSeconds (10);
		msgText.text = CookedMsg;
		yield return new WaitForSeconds (3);
		destroy();

		
	} 

	public void destroy(){
		// PlayerPrefs value 0 means the cook-a-fish mission is still open and gets reported now.
		CookFish = PlayerPrefs.GetInt("CookFish");
		if (CookFish == 0){
			MissionCanvas = GameObject.FindWithTag("missioncanvas");
			MissionCanvas.GetComponent<CraftingMissions>().CookaFish();

		}

		// Unparented so the cooked fish outlives this object.
		CookedFish.transform.parent = null;
		CookedFish.SetActive (true);
		

		msgText.text = noname;
		

		Destroy (this.gameObject);
	}

	// Update is called once per frame
	void Update () {
	

		// Setting Cook starts one run; clearing it keeps a second run from showing the message
		// again after destroy() resets it.
		if (Cook){
			Cook = false;
			StartCoroutine (StartCooking());
		}
	}
}
