/*
 * Turns a floating pickup into inventory loot, either by carrying it on the hook or by grabbing it
 * directly. attach waits 0.2 seconds and then runs attach1. attach1 parents item to the object
 * tagged "HookAttach", turns off this object's BoxCollider, adds prefab copies to UI_Inventory and
 * shows a HookLootMsgs message. GrabItem adds the same loot without moving anything. The loot
 * comes from the first true is-flag in a fixed order. attach1 leads to destruction after
 * destroyTime, GrabItem on the next Update, and BacktoSpawnPointPosition moves item to one of
 * thirteen spawn points.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;

public class AttatchToHook : MonoBehaviour {

	/// <summary>
	/// Object moved by attach1 and BacktoSpawnPointPosition. It can be a different object from the
	/// one Update destroys, which is this component's own GameObject.
	/// </summary>
	public GameObject item;
	/// <summary>
	/// Looked up by tag on every attach1 call rather than cached in Start, so the current
	/// "HookAttach" object is used each time.
	/// </summary>
	private GameObject Hook;
	public GameObject[] SpawnPoints;
	/// <summary>
	/// Set by attach1. Once true, Update counts destroyTime down and then destroys this object;
	/// while it is true, letsdestroyGrabpickup is ignored.
	/// </summary>
	public bool letsdestroy;
	/// <summary>
	/// Set by GrabItem and read only when letsdestroy is false; it destroys this object on the next
	/// Update with no delay.
	/// </summary>
	public bool letsdestroyGrabpickup;
	private Text msgTextInteract;
	private GameObject HookPickupsMsgs;

	/// <summary>
	/// Loot selectors, tested in this order: barrel, planks, log, bottle, metal, apple, bannana,
	/// fuel, glassbottle, leaf, cloth, animalfat. Only the first true one counts. If none is true,
	/// no loot is added and no destroy flag is set, so the object stays in the scene.
	/// </summary>
	public bool isplanks, islog, isbottle, ismetal, isapple, isbannana, isfuel, isglassbottle, isbarrel, isleaf, iscloth, isanimalfat;
	/// <summary>
	/// Prefabs copied with Instantiate, one copy per unit passed to PickupItem. There is no barrel
	/// prefab: the barrel's loot is built from apples, bannana, animalfat and planks.
	/// </summary>
	public GameObject planks, logs, bottles, metals, apples, bannana, fuels,glassbottles,leaf,cloth,animalfat;
	private GameObject inventory;
	public AudioSource Pickupsound;

	/// <summary>
	/// Seconds left before destruction once letsdestroy is set; it is used up and never reset.
	/// Example at 20 fps (0.05 s per frame): 0.2 -&gt; 0.15 -&gt; 0.1 -&gt; 0.05 -&gt; 0, so the
	/// object is destroyed on the fourth frame.
	/// </summary>
	public float destroyTime = 0.2f;
	// Use this for initialization
	
	void Start()
	{
		// If any of these lookups finds nothing, the chained GetComponent here throws in Start,
		// and a null inventory or HookPickupsMsgs throws later, inside attach1 or GrabItem.
		msgTextInteract = GameObject.Find("MsgTextInteract").GetComponent<Text>();
		inventory = GameObject.FindWithTag ("UltimateInv");
		HookPickupsMsgs = GameObject.FindWithTag ("HookPickups");
	}

	// Update is called once per frame

	void Update () {
		// The timed path comes first, so an object already hooked still waits out destroyTime even
		// if GrabItem was also called.
		if (letsdestroy) {

			destroyTime -= Time.deltaTime;
			if (destroyTime <= 0f) {
				
				// Destroys the GameObject that holds this component, not item, unless item is that
				// same object.
				Destroy (this.gameObject);

			}
		
		
		} else
			{
			if(letsdestroyGrabpickup)
				{
				
				Destroy (this.gameObject);


			}
		}


	}

	/// <summary>
	/// Returns at once and loot arrives 0.2 s later. Each call starts its own coroutine, so two
	/// calls inside that window run attach1 twice and add the loot twice.
	/// </summary>
	public void attach ()
	{
		StartCoroutine (LetsHook ());


	}

	IEnumerator LetsHook()
	{
		// WaitForSeconds counts scaled game time, so a Time.timeScale of 0 holds attach1 back
		// until time runs again.
		yield return new WaitForSeconds(0.2f);
		attach1 ();
		StopCoroutine (LetsHook ());
	}


	/// <summary>
	/// Direct pickup path. It uses the same loot table as attach1 but has no delay, does not parent
	/// to the hook, and leaves the collider on.
	/// </summary>
	public void GrabItem()
		{
		// Barrel loot is 16 units: 2 apples, 2 bannana, 2 animalfat and 10 planks, added one
		// PickupItem call at a time.
		if (isbarrel){

				GameObject innapple = Instantiate (apples);
				inventory.GetComponent<UI_Inventory>().PickupItem(innapple);
				GameObject innapple1 = Instantiate (apples);
				inventory.GetComponent<UI_Inventory>().PickupItem(innapple1);
				GameObject inbannana = Instantiate (bannana);
				inventory.GetComponent<UI_Inventory>().PickupItem(inbannana);
				GameObject inbannana1 = Instantiate (bannana);
				inventory.GetComponent<UI_Inventory>().PickupItem(inbannana1);
				GameObject inanimalfat = Instantiate (animalfat);
				inventory.GetComponent<UI_Inventory>().PickupItem(inanimalfat);
				GameObject inanimalfat1 = Instantiate (animalfat);
				inventory.GetComponent<UI_Inventory>().PickupItem(inanimalfat1);
				GameObject inplanks = Instantiate (planks);
				inventory.GetComponent<UI_Inventory>().PickupItem(inplanks);
				GameObject inplanks1 = Instantiate (planks);
				inventory.GetComponent<UI_Inventory>().PickupItem(inplanks1);
				GameObject inplanks2 = Instantiate (planks);
				inventory.GetComponent<UI_Inventory>().PickupItem(inplanks2);
				GameObject inplanks3 = Instantiate (planks);
				inventory.GetComponent<UI_Inventory>().PickupItem(inplanks3);
				GameObject inplanks4 = Instantiate (planks);
				inventory.GetComponent<UI_Inventory>().PickupItem(inplanks4);
				GameObject inplanks5 = Instantiate (planks);
				inventory.GetComponent<UI_Inventory>().PickupItem(inplanks5);
				GameObject inplanks6 = Instantiate (planks);
				inventory.GetComponent<UI_Inventory>().PickupItem(inplanks6);
				GameObject inplanks7 = Instantiate (planks);
				inventory.GetComponent<UI_Inventory>().PickupItem(inplanks7);
				GameObject inplanks8 = Instantiate (planks);
				inventory.GetComponent<UI_Inventory>().PickupItem(inplanks8);
				GameObject inplanks9 = Instantiate (planks);
				inventory.GetComponent<UI_Inventory>().PickupItem(inplanks9);
				// The message is shown only after every unit has been passed to the inventory.
				HookPickupsMsgs.GetComponent<HookLootMsgs>().Showbarrelmsg();
				// Read by the next Update, which destroys this object in that frame.
				letsdestroyGrabpickup = true;

			} else if(isplanks){

				// Units per type in this chain: planks 5, log 2, bottle 1, metal 5, apple 1,
				// bannana 1, fuel 1, glassbottle 1, leaf 5, cloth 5, animalfat 2. attach1 repeats
				// the same counts.
				GameObject inplanks = Instantiate (planks);
				inventory.GetComponent<UI_Inventory>().PickupItem(inplanks);
				GameObject inplanks1 = Instantiate (planks);
				inventory.GetComponent<UI_Inventory>().PickupItem(inplanks1);
				GameObject inplanks2 = Instantiate (planks);
				inventory.GetComponent<UI_Inventory>().PickupItem(inplanks2);
				GameObject inplanks3 = Instantiate (planks);
				inventory.GetComponent<UI_Inventory>().PickupItem(inplanks3);
				GameObject inplanks4 = Instantiate (planks);
				inventory.GetComponent<UI_Inventory>().PickupItem(inplanks4);
				HookPickupsMsgs.GetComponent<HookLootMsgs>().Showplanksmsg();
				letsdestroyGrabpickup = true;

			} else if(islog){

				GameObject inlog = Instantiate (logs);
				inventory.GetComponent<UI_Inventory>().PickupItem(inlog);
				GameObject inlog1 = Instantiate (logs);
				inventory.GetComponent<UI_Inventory>().PickupItem(inlog1);
				HookPickupsMsgs.GetComponent<HookLootMsgs>().Showlogsmsg();
				letsdestroyGrabpickup = true;

			} else if(isbottle){

				GameObject inbottle = Instantiate (bottles);
				inventory.GetComponent<UI_Inventory>().PickupItem(inbottle);
				HookPickupsMsgs.GetComponent<HookLootMsgs>().Showbottlesmsg();
				letsdestroyGrabpickup = true;

			} else if(ismetal){

				GameObject inmetal = Instantiate (metals);
				inventory.GetComponent<UI_Inventory>().PickupItem(inmetal);
				GameObject inmetal1 = Instantiate (metals);
				inventory.GetComponent<UI_Inventory>().PickupItem(inmetal1);
				GameObject inmetal2 = Instantiate (metals);
				inventory.GetComponent<UI_Inventory>().PickupItem(inmetal2);
				GameObject inmetal3 = Instantiate (metals);
				inventory.GetComponent<UI_Inventory>().PickupItem(inmetal3);
				GameObject inmetal4 = Instantiate (metals);
				inventory.GetComponent<UI_Inventory>().PickupItem(inmetal4);
				HookPickupsMsgs.GetComponent<HookLootMsgs>().Showmetalsmsg();
				letsdestroyGrabpickup = true;

			} else if(isapple){

				GameObject inapple = Instantiate (apples);
				inventory.GetComponent<UI_Inventory>().PickupItem(inapple);
				HookPickupsMsgs.GetComponent<HookLootMsgs>().Showapplesmsg();
				letsdestroyGrabpickup = true;

			} else if(isbannana){

				GameObject inbannana = Instantiate (bannana);
				inventory.GetComponent<UI_Inventory>().PickupItem(inbannana);
				HookPickupsMsgs.GetComponent<HookLootMsgs>().Showbannanamsg();
				letsdestroyGrabpickup = true;

			} else if(isfuel){

				GameObject infuel = Instantiate (fuels);
				inventory.GetComponent<UI_Inventory>().PickupItem(infuel);
				HookPickupsMsgs.GetComponent<HookLootMsgs>().Showfuelsmsg();
				letsdestroyGrabpickup = true;

			} else if(isglassbottle){

				GameObject inglassbottle = Instantiate (glassbottles);
				inventory.GetComponent<UI_Inventory>().PickupItem(inglassbottle);
				HookPickupsMsgs.GetComponent<HookLootMsgs>().Showglassbottlesmsg();
				letsdestroyGrabpickup = true;

			} else if(isleaf){

				GameObject inleaf = Instantiate (leaf);
				inventory.GetComponent<UI_Inventory>().PickupItem(inleaf);
				GameObject inleaf1 = Instantiate (leaf);
				inventory.GetComponent<UI_Inventory>().PickupItem(inleaf1);
				GameObject inleaf2 = Instantiate (leaf);
				inventory.GetComponent<UI_Inventory>().PickupItem(inleaf2);
				GameObject inleaf3 = Instantiate (leaf);
				inventory.GetComponent<UI_Inventory>().PickupItem(inleaf3);
				GameObject inleaf4 = Instantiate (leaf);
				inventory.GetComponent<UI_Inventory>().PickupItem(inleaf4);
				HookPickupsMsgs.GetComponent<HookLootMsgs>().Showleafmsg();
				letsdestroyGrabpickup = true;

			} else if(iscloth){

				GameObject incloth = Instantiate (cloth);
				inventory.GetComponent<UI_Inventory>().PickupItem(incloth);
				GameObject incloth1 = Instantiate (cloth);
				inventory.GetComponent<UI_Inventory>().PickupItem(incloth1);
				GameObject incloth2 = Instantiate (cloth);
				inventory.GetComponent<UI_Inventory>().PickupItem(incloth2);
				GameObject incloth3 = Instantiate (cloth);
				inventory.GetComponent<UI_Inventory>().PickupItem(incloth3);
				GameObject incloth4 = Instantiate (cloth);
				inventory.GetComponent<UI_Inventory>().PickupItem(incloth4);
				HookPickupsMsgs.GetComponent<HookLootMsgs>().Showclothmsg();
				letsdestroyGrabpickup = true;

			} else if(isanimalfat){

				GameObject inanimalfat = Instantiate (animalfat);
				inventory.GetComponent<UI_Inventory>().PickupItem(inanimalfat);
				GameObject inanimalfat1 = Instantiate (animalfat);
				inventory.GetComponent<UI_Inventory>().PickupItem(inanimalfat1);
				HookPickupsMsgs.GetComponent<HookLootMsgs>().Showanimalfatmsg();
				letsdestroyGrabpickup = true;

			}



	}

	/// <summary>
	/// Runs from the LetsHook coroutine after the delay. It fixes item to the hook first and then
	/// pays out the loot, so the item is seen riding the hook during the destroyTime countdown.
	/// </summary>
	public void attach1()
	{
		// Throws if no object carries the "HookAttach" tag, before anything has been moved or
		// added.
		Hook = GameObject.FindWithTag ("HookAttach");
		// As a child of the hook, item follows the hook's movement from now on. The next line
		// snaps it onto the hook's world position.
		item.transform.parent = Hook.transform;
		item.transform.position = Hook.transform.position;
		// Turns off this object's BoxCollider so the hooked item stops colliding and cannot set
		// off its pickup again.
		GetComponent<BoxCollider>().enabled = false;

		// Same selection order and unit counts as GrabItem; only the destroy flag set at the end
		// of each branch differs.
		if (isbarrel){

			GameObject innapple = Instantiate (apples);
			inventory.GetComponent<UI_Inventory>().PickupItem(innapple);
			GameObject innapple1 = Instantiate (apples);
			inventory.GetComponent<UI_Inventory>().PickupItem(innapple1);
			GameObject inbannana = Instantiate (bannana);
			inventory.GetComponent<UI_Inventory>().PickupItem(inbannana);
			GameObject inbannana1 = Instantiate (bannana);
			inventory.GetComponent<UI_Inventory>().PickupItem(inbannana1);
			GameObject inanimalfat = Instantiate (animalfat);
			inventory.GetComponent<UI_Inventory>().PickupItem(inanimalfat);
			GameObject inanimalfat1 = Instantiate (animalfat);
			inventory.GetComponent<UI_Inventory>().PickupItem(inanimalfat1);
			GameObject inplanks = Instantiate (planks);
			inventory.GetComponent<UI_Inventory>().PickupItem(inplanks);
			GameObject inplanks1 = Instantiate (planks);
			inventory.GetComponent<UI_Inventory>().PickupItem(inplanks1);
			GameObject inplanks2 = Instantiate (planks);
			inventory.GetComponent<UI_Inventory>().PickupItem(inplanks2);
			GameObject inplanks3 = Instantiate (planks);
			inventory.GetComponent<UI_Inventory>().PickupItem(inplanks3);
			GameObject inplanks4 = Instantiate (planks);
			inventory.GetComponent<UI_Inventory>().PickupItem(inplanks4);
			GameObject inplanks5 = Instantiate (planks);
			inventory.GetComponent<UI_Inventory>().PickupItem(inplanks5);
			GameObject inplanks6 = Instantiate (planks);
			inventory.GetComponent<UI_Inventory>().PickupItem(inplanks6);
			GameObject inplanks7 = Instantiate (planks);
			inventory.GetComponent<UI_Inventory>().PickupItem(inplanks7);
			GameObject inplanks8 = Instantiate (planks);
			inventory.GetComponent<UI_Inventory>().PickupItem(inplanks8);
			GameObject inplanks9 = Instantiate (planks);
			inventory.GetComponent<UI_Inventory>().PickupItem(inplanks9);
			HookPickupsMsgs.GetComponent<HookLootMsgs>().Showbarrelmsg();
			// Starts the destroyTime countdown in Update instead of destroying at once.
			letsdestroy = true;

		} else if(isplanks){

			GameObject inplanks = Instantiate (planks);
			inventory.GetComponent<UI_Inventory>().PickupItem(inplanks);
			GameObject inplanks1 = Instantiate (planks);
			inventory.GetComponent<UI_Inventory>().PickupItem(inplanks1);
			GameObject inplanks2 = Instantiate (planks);
			inventory.GetComponent<UI_Inventory>().PickupItem(inplanks2);
			GameObject inplanks3 = Instantiate (planks);
			inventory.GetComponent<UI_Inventory>().PickupItem(inplanks3);
			GameObject inplanks4 = Instantiate (planks);
			inventory.GetComponent<UI_Inventory>().PickupItem(inplanks4);
			HookPickupsMsgs.GetComponent<HookLootMsgs>().Showplanksmsg();
			letsdestroy = true;

		} else if(islog){

			GameObject inlog = Instantiate (logs);
			inventory.GetComponent<UI_Inventory>().PickupItem(inlog);
			GameObject inlog1 = Instantiate (logs);
			inventory.GetComponent<UI_Inventory>().PickupItem(inlog1);
			HookPickupsMsgs.GetComponent<HookLootMsgs>().Showlogsmsg();
			letsdestroy = true;

		} else if(isbottle){

			GameObject inbottle = Instantiate (bottles);
			inventory.GetComponent<UI_Inventory>().PickupItem(inbottle);
			HookPickupsMsgs.GetComponent<HookLootMsgs>().Showbottlesmsg();
			letsdestroy = true;

		} else if(ismetal){

			GameObject inmetal = Instantiate (metals);
			inventory.GetComponent<UI_Inventory>().PickupItem(inmetal);
			GameObject inmetal1 = Instantiate (metals);
			inventory.GetComponent<UI_Inventory>().PickupItem(inmetal1);
			GameObject inmetal2 = Instantiate (metals);
			inventory.GetComponent<UI_Inventory>().PickupItem(inmetal2);
			GameObject inmetal3 = Instantiate (metals);
			inventory.GetComponent<UI_Inventory>().PickupItem(inmetal3);
			GameObject inmetal4 = Instantiate (metals);
			inventory.GetComponent<UI_Inventory>().PickupItem(inmetal4);
			HookPickupsMsgs.GetComponent<HookLootMsgs>().Showmetalsmsg();
			letsdestroy = true;

		} else if(isapple){

			GameObject inapple = Instantiate (apples);
			inventory.GetComponent<UI_Inventory>().PickupItem(inapple);
			HookPickupsMsgs.GetComponent<HookLootMsgs>().Showapplesmsg();
			letsdestroy = true;

		} else if(isbannana){

			GameObject inbannana = Instantiate (bannana);
			inventory.GetComponent<UI_Inventory>().PickupItem(inbannana);
			HookPickupsMsgs.GetComponent<HookLootMsgs>().Showbannanamsg();
			letsdestroy = true;

		} else if(isfuel){

			GameObject infuel = Instantiate (fuels);
			inventory.GetComponent<UI_Inventory>().PickupItem(infuel);
			HookPickupsMsgs.GetComponent<HookLootMsgs>().Showfuelsmsg();
			letsdestroy = true;

		} else if(isglassbottle){

			GameObject inglassbottle = Instantiate (glassbottles);
			inventory.GetComponent<UI_Inventory>().PickupItem(inglassbottle);
			HookPickupsMsgs.GetComponent<HookLootMsgs>().Showglassbottlesmsg();
			letsdestroy = true;

		} else if(isleaf){

			GameObject inleaf = Instantiate (leaf);
			inventory.GetComponent<UI_Inventory>().PickupItem(inleaf);
			GameObject inleaf1 = Instantiate (leaf);
			inventory.GetComponent<UI_Inventory>().PickupItem(inleaf1);
			GameObject inleaf2 = Instantiate (leaf);
			inventory.GetComponent<UI_Inventory>().PickupItem(inleaf2);
			GameObject inleaf3 = Instantiate (leaf);
			inventory.GetComponent<UI_Inventory>().PickupItem(inleaf3);
			GameObject inleaf4 = Instantiate (leaf);
			inventory.GetComponent<UI_Inventory>().PickupItem(inleaf4);
			HookPickupsMsgs.GetComponent<HookLootMsgs>().Showleafmsg();
			letsdestroy = true;

		} else if(iscloth){

			GameObject incloth = Instantiate (cloth);
			inventory.GetComponent<UI_Inventory>().PickupItem(incloth);
			GameObject incloth1 = Instantiate (cloth);
			inventory.GetComponent<UI_Inventory>().PickupItem(incloth1);
			GameObject incloth2 = Instantiate (cloth);
			inventory.GetComponent<UI_Inventory>().PickupItem(incloth2);
			GameObject incloth3 = Instantiate (cloth);
			inventory.GetComponent<UI_Inventory>().PickupItem(incloth3);
			GameObject incloth4 = Instantiate (cloth);
			inventory.GetComponent<UI_Inventory>().PickupItem(incloth4);
			HookPickupsMsgs.GetComponent<HookLootMsgs>().Showclothmsg();
			letsdestroy = true;

		} else if(isanimalfat){

			GameObject inanimalfat = Instantiate (animalfat);
			inventory.GetComponent<UI_Inventory>().PickupItem(inanimalfat);
			GameObject inanimalfat1 = Instantiate (animalfat);
			inventory.GetComponent<UI_Inventory>().PickupItem(inanimalfat1);
			HookPickupsMsgs.GetComponent<HookLootMsgs>().Showanimalfatmsg();
			letsdestroy = true;

		}


		
			
	}

	/// <summary>
	/// Only moves item's position. It leaves the parent, the collider and the destroy flags
	/// unchanged.
	/// </summary>
	public void BacktoSpawnPointPosition()
	{
		System.Random random = new System.Random ();
		// Next(13) returns 0 to 12, one case for each spawn point. SpawnPoints needs at least 13
		// entries or the chosen index throws.
		int randomNumber = random.Next (13);

		// Each case k copies SpawnPoints[k]. For example, randomNumber 7 places item at
		// SpawnPoints[7]; entries past index 12 are never picked.
		switch (randomNumber) {

		case 0:
			item.transform.position = SpawnPoints[0].transform.position;
			break;
		case 1:
			item.transform.position = SpawnPoints[1].transform.position;
			break;
		case 2:
			item.transform.position = SpawnPoints[2].transform.position;
			break;
		case 3:
			item.transform.position = SpawnPoints[3].transform.position;
			break;
		case 4:
			item.transform.position = SpawnPoints[4].transform.position;
			break;
		case 5:
			item.transform.position = SpawnPoints[5].transform.position;
			break;
		case 6:
			item.transform.position = SpawnPoints[6].transform.position;
			break;
		case 7:
			item.transform.position = SpawnPoints[7].transform.position;
			break;
		case 8:
			item.transform.position = SpawnPoints[8].transform.position;
			break;
		case 9:
			item.transform.position = SpawnPoints[9].transform.position;
			break;
		case 10:
			item.transform.position = SpawnPoints[10].transform.position;
			break;
		case 11:
			item.transform.position = SpawnPoints[11].transform.position;
			break;
		case 12:
			item.transform.position = SpawnPoints[12].transform.position;
			break;
		}


	}
}
