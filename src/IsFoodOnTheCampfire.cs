/*
 * Cooks food on a timer. Setting Cook starts one run: the flames appear at 20 s, the cooked
 * message at 37 s, and at 40 s the cooked meat is released and this object destroys itself.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class IsFoodOnTheCampfire : MonoBehaviour {

	private GameObject DynamicCampFire;
	public GameObject CookedMeat;
	public GameObject CookingFlames;
	Text msgText;
	public bool Cook;
	public string CookedMsg = string.Empty;
	public string noname = string.Empty;

	
	void Start () {
		
		msgText = GameObject.Find("MsgText").GetComponent<Text>();
		
	}
	
	IEnumerator StartCooking (){
		yield return new WaitForSeconds(20);
		CookingFlames.SetActive (true);
		yield return new WaitForSeconds (17);
		msgText.text = CookedMsg;
		yield return new WaitForSeconds (3);
		destroy();
		
		
	} 
	
	public void destroy(){
		
		// Unparenting before Destroy keeps the cooked meat alive, because destroying an object
		// also destroys its children.
		CookedMeat.transform.parent = null;
		CookedMeat.SetActive (true);
		
		msgText.text = noname;
		
		Destroy (this.gameObject);
	}
	
	void Update () {
		
		
		// Cook is cleared before the coroutine starts, so each time the flag is set it begins
		// exactly one run.
		if (Cook){
			Cook = false;
			StartCoroutine (StartCooking());
		}
	}
}
