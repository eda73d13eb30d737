/*
 * Turns a bottle into a filled one. The matching bottle object is detached, activated and added to
 * the inventory, this object is sent to the bin, and the matching message is shown. Start must run
 * first to find the tagged inventory and canvas.
 */
using UnityEngine;
using UnityEngine.UI;

public class IsBottleinWater : MonoBehaviour {

	private GameObject GameCanvas;
	public GameObject FreshWaterBottle;
	public GameObject DirtyWaterBottle;
	private GameObject inventory;
	private GameObject Givebottle;	
	private GameObject GiveFreshWater;
	
	void Start () {

		// These copies refer to the same objects, so the bottle added to the inventory is the same
		// one that was just activated.
		GiveFreshWater = FreshWaterBottle;
		Givebottle = DirtyWaterBottle;
		inventory = GameObject.FindWithTag("UltimateInv");
		GameCanvas = GameObject.FindWithTag("GameCanvas");
	
	}

	public void BottleFilledWithFreshWater(){

		FreshWaterBottle.transform.parent = null;
		FreshWaterBottle.SetActive (true);
		// The holder is disposed of through PassToBin only after the filled bottle has been
		// detached from it.
		GetComponent<PassToBin>().SendToBin();  
		inventory.GetComponent<UI_Inventory>().PickupItem(GiveFreshWater);
		GameCanvas.GetComponent<CraftingAndHealthMsgs>().AddCleanWaterMsgs();
		
		}
	public void BottleFilledWithDirtyWater(){
		DirtyWaterBottle.transform.parent = null;
		DirtyWaterBottle.SetActive (true);
		GetComponent<PassToBin>().SendToBin();   
		inventory.GetComponent<UI_Inventory>().PickupItem(Givebottle);
		GameCanvas.GetComponent<CraftingAndHealthMsgs>().AddSaltWaterMsgs();
		
		}
	
	}
