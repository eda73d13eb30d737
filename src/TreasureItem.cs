/*
 * Handles a collectible that the hook grabs or that is opened directly: it pays out a one-time
 * reward and then removes the object. On Start it finds its UI and mission objects by name and
 * tag, reads a per-type found flag from PlayerPrefs, and hides item if that flag is already 1.
 * attach waits 0.2 seconds in a coroutine and then calls attach1, which snaps item onto the object
 * tagged HookAttach, turns off this object's BoxCollider and grants the reward; OpenCrate grants
 * the same reward without moving anything. Each reward branch records its found flag, adds coins
 * or inventory clones, shows a message, plays sound and sets letsdestroy, after which Update
 * counts down destroyTime and destroys this GameObject.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Start tests every is* flag on its own, while OpenCrate and attach1 stop at the first true one in
/// this order: chest, coin pots 1 to 5, shotgun, crossbow, smg, c4, grenade, bottle bomb, med pack,
/// ammo pack. With two flags set, only the earlier one is paid and saved.
/// </summary>
public class TreasureItem : MonoBehaviour {

	//declare a game object that will have the item script attached

	public GameObject item;

	//declare a variable to store the Hook.
	private GameObject Hook;

	//decalre a bool to destroy the object after picking
	public bool letsdestroy;

	//declare a text that will display onscreen when the hook pickups the gem.
	private Text msgTextInteract;

	/// <summary>
	/// Found by the HookPickups tag in Start; every reward branch calls a HookLootMsgs method on
	/// it, so the tagged object needs that component.
	/// </summary>
	private GameObject HookPickupsMsgs;

	/// <summary>
	/// Set in the inspector; the weapon and supply branches hand each spawned clone to its
	/// UI_Inventory component.
	/// </summary>
	public GameObject inventory;
	/// <summary>
	/// Seconds left before this GameObject is destroyed once letsdestroy is set. At the default 0.2
	/// and 60 frames per second, each frame removes about 0.0167, so roughly 12 frames pass before
	/// Destroy is called.
	/// </summary>
	public float destroyTime = 0.2f;

	/// <summary>
	/// Played by every reward branch.
	/// </summary>
	public AudioSource Pickupsound;
	/// <summary>
	/// Played only by the chest and coin pot branches, alongside Pickupsound.
	/// </summary>
	public AudioSource CashSound;

	// Update is called once per frame
	void Update () {
		
		//check if letsdestroy is true, and then destroy it.
		if (letsdestroy) {
			
			// The countdown starts only after a reward branch sets letsdestroy, so an object that
			// is never collected keeps its full timer. Time.deltaTime is scaled time, so the
			// countdown halts while Time.timeScale is 0.
			destroyTime -= Time.deltaTime;
			if (destroyTime <= 0) {
				// Destroy removes this component's GameObject and its children. After attach1 has
				// reparented item under the hook, item is only removed here if item is this same
				// GameObject.
				Destroy (this.gameObject);
			}
		}
	}

	//use this to invoke the attach method that does the actual hooking.
	public void attach(){

		//to delay the hooking of an item
		StartCoroutine (LetsHook ());


	}


    /// <summary>
    /// Working copy of the saved coin total: a reward reads the saved value into it, adds the
    /// prize, writes it back, and reads it once more.
    /// </summary>
    public int Coins;
    /// <summary>
    /// PlayerPrefs key holding the saved coin total.
    /// </summary>
    public const string COINS = "PLAYER_COINS";

    /// <summary>
    /// Copies of the per-type found flags in PlayerPrefs: 1 once that type has been collected, 0
    /// otherwise. The keys are per type, not per object, so collecting one shotgun crate hides
    /// every instance with isshotgun on the next Start.
    /// </summary>
    public int foundtreasurechest;
    public int foundcoinpot1;
    public int foundcoinpot2;
    public int foundcoinpot3;
    public int foundcoinpot4;
    public int foundcoinpot5;
    public int foundshotgun;
    public int foundcrossbow;
    public int foundsmg;
    public int foundc4;
    public int foundgrenade;
    public int foundbottlebomb;
    public int foundmedpack;
    public int foundammopack;



    /// <summary>
    /// Choose which reward this instance gives; nothing in this class assigns them, so they come
    /// from the inspector.
    /// </summary>
    public bool istreasurechest;
    public bool iscoinpot1;
    public bool iscoinpot2;
    public bool iscoinpot3;
    public bool iscoinpot4;
    public bool iscoinpot5;
    public bool isshotgun;
    public bool iscrossbow;
    public bool issmg;
    public bool isc4;
    public bool isgrenade;
    public bool isbottlebomb;
    public bool ismedpack;
    public bool isammopack;

    /// <summary>
    /// Prefabs cloned with Instantiate for the inventory rewards; shotgunammo and smgammo are used
    /// both by their weapon crates and by the ammo pack.
    /// </summary>
    public GameObject shotgun;
    public GameObject shotgunammo;
    public GameObject assaultrifle;
    public GameObject assaultrifleammo;
    public GameObject crossbow;
    public GameObject crossbowammo;
    public GameObject smg;
    public GameObject smgammo;
    public GameObject c4;
    public GameObject grenade;
    public GameObject bottlebomb;
    public GameObject medpack;


    /// <summary>
    /// Runs once before the first Update. The lookups here have to succeed before any reward is
    /// paid, since every reward branch dereferences MissionCanvas and HookPickupsMsgs.
    /// </summary>
    private void Start()
    {
        // GameObject.Find matches an active object by name. If none is called MsgTextInteract,
        // GetComponent is called on null and Start throws before any flag is read.
        msgTextInteract = GameObject.Find ("MsgTextInteract").GetComponent<Text> ();
        // FindWithTag returns the first active object with the tag, or null if there is none.
        HookPickupsMsgs = GameObject.FindWithTag ("HookPickups");
        // This replaces whatever MissionCanvas held from the inspector with the object tagged
        // missioncanvas.
        MissionCanvas = GameObject.FindWithTag("missioncanvas");

        // GetInt without a default returns 0 for a key that was never set, so on a fresh save
        // every item stays visible.
        foundtreasurechest = PlayerPrefs.GetInt("foundtreasurechest");
        foundcoinpot1 = PlayerPrefs.GetInt("foundcoinpot1");
        foundcoinpot2 = PlayerPrefs.GetInt("foundcoinpot2");
        foundcoinpot3 = PlayerPrefs.GetInt("foundcoinpot3");
        foundcoinpot4 = PlayerPrefs.GetInt("foundcoinpot4");
        foundcoinpot5 = PlayerPrefs.GetInt("foundcoinpot5");
        foundshotgun = PlayerPrefs.GetInt("foundshotgun");
        foundcrossbow = PlayerPrefs.GetInt("foundcrossbow");
        foundsmg = PlayerPrefs.GetInt("foundsmg");
        foundc4 = PlayerPrefs.GetInt("foundc4");
        foundgrenade = PlayerPrefs.GetInt("foundgrenade");
        foundbottlebomb = PlayerPrefs.GetInt("foundbottlebomb");
        foundmedpack = PlayerPrefs.GetInt("foundmedpack");
        foundammopack = PlayerPrefs.GetInt("foundammopack");

        // These checks are independent, so any found type whose is* flag is also set hides item.
        // Only item is deactivated, which is not necessarily the GameObject this script is on.
        if (foundtreasurechest == 1 && istreasurechest)
        {
            item.SetActive(false);
        }

        if (foundcoinpot1 == 1 && iscoinpot1)
        {
            item.SetActive(false);
        }

        if (foundcoinpot2 == 1 && iscoinpot2)
        {
            item.SetActive(false);
        }

        if (foundcoinpot3 == 1 && iscoinpot3)
        {
            item.SetActive(false);
        }


        if (foundcoinpot4 == 1 && iscoinpot4)
        {
            item.SetActive(false);
        }

        if (foundcoinpot5 == 1 && iscoinpot5)
        {
            item.SetActive(false);
        }

        // Weapon and supply types are hidden the same way as coins: by their shared per-type key.
        if (foundshotgun == 1 && isshotgun)
        {
            item.SetActive(false);
        }

        if (foundcrossbow == 1 && iscrossbow)
        {
            item.SetActive(false);
        }

        if (foundsmg == 1 && issmg)
        {
            item.SetActive(false);
        }

        if (foundc4 == 1 && isc4)
        {
            item.SetActive(false);
        }


        if (foundgrenade == 1 && isgrenade)
        {
            item.SetActive(false);
        }


        if (foundbottlebomb == 1 && isbottlebomb)
        {
            item.SetActive(false);
        }

        if (foundmedpack == 1 && ismedpack)
        {
            item.SetActive(false);
        }

        // Last check; if no flag matched, item keeps its current active state.
        if (foundammopack == 1 && isammopack)
        {
            item.SetActive(false);
        }
    }

    /// <summary>
    /// Started by attach. The 0.2 second wait delays the snap onto the hook, so with the default
    /// destroyTime the object is gone about 0.4 seconds after attach is called. WaitForSeconds uses
    /// scaled time, so attach1 is not reached while Time.timeScale is 0.
    /// </summary>
    private IEnumerator LetsHook () {
		yield return new WaitForSeconds (0.2f);

		//access the hook object here that will hook in the gameobject
		 
		attach1();

		//stop the co-routine
		StopCoroutine(LetsHook ());
	}


    //open the crate directly and hand out its contents
    public void OpenCrate()
    {
        // OpenCrate pays the same rewards as attach1 without touching the hook, item's transform
        // or the BoxCollider. Each method holds its own copy of every branch, so a reward changed
        // in one is not changed in the other. If no is* flag is set, nothing runs and letsdestroy
        // stays false.
        if (istreasurechest)
        {
            // AddCrate(1) runs first on every branch, coin pots included.
            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            foundtreasurechest = 1;
            // Saving the flag means the next Start hides every instance of this type. Nothing
            // checks the flag before paying, so a repeated call in the same session pays again.
            PlayerPrefs.SetInt("foundtreasurechest", foundtreasurechest);

            // Worked example: with no saved total and Coins at 0, GetInt returns the default 0,
            // the chest adds 5000 and 5000 is saved. A second chest reads 5000 and stores 10000.
            // The read after SetInt returns the value just written.
            Coins = PlayerPrefs.GetInt(COINS, Coins);
            Coins = Coins + 5000;
            PlayerPrefs.SetInt(COINS, Coins);
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showtreasurechestmsg();
            Pickupsound.Play();
            CashSound.Play();
            letsdestroy = true;
        }

        else if (iscoinpot1)
        {
            // The five coin pot branches differ only in their found key; each adds 1000 coins,
            // plays the cash sound and shows the same coin pot message.
            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            foundcoinpot1 = 1;
            PlayerPrefs.SetInt("foundcoinpot1", foundcoinpot1);

            Coins = PlayerPrefs.GetInt(COINS, Coins);
            Coins = Coins + 1000;
            PlayerPrefs.SetInt(COINS, Coins);
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showcoinpotmsg();
            Pickupsound.Play();
            CashSound.Play();
            letsdestroy = true;
        }

        else if (iscoinpot2)
        {
            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            foundcoinpot2 = 1;
            PlayerPrefs.SetInt("foundcoinpot2", foundcoinpot2);

            Coins = PlayerPrefs.GetInt(COINS, Coins);
            Coins = Coins + 1000;
            PlayerPrefs.SetInt(COINS, Coins);
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showcoinpotmsg();
            Pickupsound.Play();
            CashSound.Play();
            letsdestroy = true;
        }

        else if (iscoinpot3)
        {
            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            foundcoinpot3 = 1;
            PlayerPrefs.SetInt("foundcoinpot3", foundcoinpot3);

            Coins = PlayerPrefs.GetInt(COINS, Coins);
            Coins = Coins + 1000;
            PlayerPrefs.SetInt(COINS, Coins);
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showcoinpotmsg();
            Pickupsound.Play();
            CashSound.Play();
            letsdestroy = true;
        }

        else if (iscoinpot4)
        {
            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            foundcoinpot4 = 1;
            PlayerPrefs.SetInt("foundcoinpot4", foundcoinpot4);

            Coins = PlayerPrefs.GetInt(COINS, Coins);
            Coins = Coins + 1000;
            PlayerPrefs.SetInt(COINS, Coins);
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showcoinpotmsg();
            Pickupsound.Play();
            CashSound.Play();
            letsdestroy = true;
        }

        else if (iscoinpot5)
        {
            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            foundcoinpot5 = 1;
            PlayerPrefs.SetInt("foundcoinpot5", foundcoinpot5);

            Coins = PlayerPrefs.GetInt(COINS, Coins);
            Coins = Coins + 1000;
            PlayerPrefs.SetInt(COINS, Coins);
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showcoinpotmsg();
            Pickupsound.Play();
            CashSound.Play();
            letsdestroy = true;
        }

        else if (isshotgun)
        {
            // Weapon crates give one weapon clone and two ammo clones and play no cash sound; the
            // C4, grenade, bottle bomb and med pack crates each give five clones of one prefab.
            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            foundshotgun = 1;
            PlayerPrefs.SetInt("foundshotgun", foundshotgun);

            //the shotgun and two ammo packs
            GameObject crateShotgun = Instantiate(shotgun);
            // Instantiate makes a new scene object from the prefab, and PickupItem receives that
            // clone, not the prefab itself.
            inventory.GetComponent<UI_Inventory>().PickupItem(crateShotgun);

            GameObject crateShotgunAmmo = Instantiate(shotgunammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateShotgunAmmo);

            GameObject crateShotgunAmmo2 = Instantiate(shotgunammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateShotgunAmmo2);

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showshotgunmsg();
            Pickupsound.Play();
            letsdestroy = true;
        }

        else if (iscrossbow)
        {
            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            foundcrossbow = 1;
            PlayerPrefs.SetInt("foundcrossbow", foundcrossbow);

            //the crossbow and two ammo packs
            GameObject crateCrossbow = Instantiate(crossbow);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateCrossbow);

            GameObject crateArrows = Instantiate(crossbowammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateArrows);

            GameObject crateArrows2 = Instantiate(crossbowammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateArrows2);

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showcrossbowmsg();
            Pickupsound.Play();
            letsdestroy = true;
        }

        else if (issmg)
        {
            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            foundsmg = 1;
            PlayerPrefs.SetInt("foundsmg", foundsmg);

            //the smg and two ammo packs
            GameObject crateSmg = Instantiate(smg);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateSmg);

            GameObject crateSmgAmmo = Instantiate(smgammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateSmgAmmo);

            GameObject crateSmgAmmo2 = Instantiate(smgammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateSmgAmmo2);

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showsmgmsg();
            Pickupsound.Play();
            letsdestroy = true;
        }

        else if (isc4)
        {
            // Five separate Instantiate and PickupItem pairs, so the inventory receives five
            // distinct objects.
            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            foundc4 = 1;
            PlayerPrefs.SetInt("foundc4", foundc4);

            //five c4 charges
            GameObject crateC4a = Instantiate(c4);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateC4a);

            GameObject crateC4b = Instantiate(c4);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateC4b);

            GameObject crateC4c = Instantiate(c4);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateC4c);

            GameObject crateC4d = Instantiate(c4);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateC4d);

            GameObject crateC4e = Instantiate(c4);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateC4e);

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showc4cratemsg();
            Pickupsound.Play();
            letsdestroy = true;
        }

        else if (isgrenade)
        {
            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            foundgrenade = 1;
            PlayerPrefs.SetInt("foundgrenade", foundgrenade);

            //five grenades
            GameObject crateGrenade1 = Instantiate(grenade);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateGrenade1);

            GameObject crateGrenade2 = Instantiate(grenade);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateGrenade2);

            GameObject crateGrenade3 = Instantiate(grenade);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateGrenade3);

            GameObject crateGrenade4 = Instantiate(grenade);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateGrenade4);

            GameObject crateGrenade5 = Instantiate(grenade);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateGrenade5);

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showgrenadecratemsg();
            Pickupsound.Play();
            letsdestroy = true;
        }

        else if (isbottlebomb)
        {
            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            foundbottlebomb = 1;
            PlayerPrefs.SetInt("foundbottlebomb", foundbottlebomb);

            //five bottle bombs
            GameObject crateBottle1 = Instantiate(bottlebomb);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateBottle1);

            GameObject crateBottle2 = Instantiate(bottlebomb);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateBottle2);

            GameObject crateBottle3 = Instantiate(bottlebomb);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateBottle3);

            GameObject crateBottle4 = Instantiate(bottlebomb);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateBottle4);

            GameObject crateBottle5 = Instantiate(bottlebomb);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateBottle5);

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showbottlebombcratemsg();
            Pickupsound.Play();
            letsdestroy = true;
        }

        else if (ismedpack)
        {
            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            foundmedpack = 1;
            PlayerPrefs.SetInt("foundmedpack", foundmedpack);

            //five med kits
            GameObject crateMedic1 = Instantiate(medpack);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateMedic1);

            GameObject crateMedic2 = Instantiate(medpack);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateMedic2);

            GameObject crateMedic3 = Instantiate(medpack);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateMedic3);

            GameObject crateMedic4 = Instantiate(medpack);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateMedic4);

            GameObject crateMedic5 = Instantiate(medpack);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateMedic5);

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showmedicalcratemsg();
            Pickupsound.Play();
            letsdestroy = true;
        }

        else if (isammopack)
        {
            // The ammo pack gives fifteen clones, five each of shotgun, assault rifle and SMG
            // ammo, and plays no cash sound.
            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            foundammopack = 1;
            PlayerPrefs.SetInt("foundammopack", foundammopack);

            //five shotgun ammo packs
            GameObject crateShells1 = Instantiate(shotgunammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateShells1);

            GameObject crateShells2 = Instantiate(shotgunammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateShells2);

            GameObject crateShells3 = Instantiate(shotgunammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateShells3);

            GameObject crateShells4 = Instantiate(shotgunammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateShells4);

            GameObject crateShells5 = Instantiate(shotgunammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateShells5);

            //five assault rifle ammo packs
            GameObject crateRifleAmmo1 = Instantiate(assaultrifleammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateRifleAmmo1);

            GameObject crateRifleAmmo2 = Instantiate(assaultrifleammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateRifleAmmo2);

            GameObject crateRifleAmmo3 = Instantiate(assaultrifleammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateRifleAmmo3);

            GameObject crateRifleAmmo4 = Instantiate(assaultrifleammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateRifleAmmo4);

            GameObject crateRifleAmmo5 = Instantiate(assaultrifleammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateRifleAmmo5);

            //five smg ammo packs
            GameObject crateSmgAmmo1 = Instantiate(smgammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateSmgAmmo1);

            GameObject crateSmgAmmo2 = Instantiate(smgammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateSmgAmmo2);

            GameObject crateSmgAmmo3 = Instantiate(smgammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateSmgAmmo3);

            GameObject crateSmgAmmo4 = Instantiate(smgammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateSmgAmmo4);

            GameObject crateSmgAmmo5 = Instantiate(smgammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(crateSmgAmmo5);

            // Each branch ends by setting letsdestroy, which starts the countdown in Update.
            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showammocratemsg();
            Pickupsound.Play();
            letsdestroy = true;
        }
    }


    /// <summary>
    /// Public, but Start overwrites it with the object tagged missioncanvas; every reward branch
    /// needs a CraftingMissions component on that object.
    /// </summary>
    public GameObject MissionCanvas;

	//declare an public method to call in this class that will state how the collectibles gameboject will be added onto the hook
	public void attach1(){
		
		//access the hook
		Hook = GameObject.FindWithTag ("HookAttach");

		//get childed to the Hook object of the Hook script
		//child the gem to the hook.
		item.transform.parent = Hook.transform;
		//set the gem's position to be the hook position
		item.transform.position = Hook.transform.position;
		// attach1 takes the first active object tagged HookAttach, makes item its child and moves
		// item to its position; if no such object exists, Hook is null and the method throws
		// before any reward. Disabling the BoxCollider stops physics contacts and raycasts against
		// this object while it hangs from the hook. A BoxCollider has to be on this GameObject,
		// otherwise GetComponent returns null and this line throws.
		this.GetComponent<BoxCollider>().enabled = false;

        // From here the branches match OpenCrate one for one: the same found keys, coin amounts,
        // clone counts and messages. If no is* flag is set, item still ends up on the hook with
        // its collider off, but letsdestroy stays false and Update never destroys the object.
        if (istreasurechest)
        {
            // AddCrate(1) runs first on every branch here as well.
            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            foundtreasurechest = 1;
            PlayerPrefs.SetInt("foundtreasurechest", foundtreasurechest);

            // Same read, add, write, read sequence as OpenCrate: the saved total is the source,
            // and Coins is only a copy. A chest adds 5000.
            Coins = PlayerPrefs.GetInt(COINS, Coins);
            Coins = Coins + 5000;
            PlayerPrefs.SetInt(COINS, Coins);
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showtreasurechestmsg();
            Pickupsound.Play();

            CashSound.Play();

            letsdestroy = true;

        }

        else if (iscoinpot1)
        {
            // Coin pots add 1000 each; for example, a saved total of 5000 becomes 6000.
            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            foundcoinpot1 = 1;
            PlayerPrefs.SetInt("foundcoinpot1", foundcoinpot1);

            Coins = PlayerPrefs.GetInt(COINS, Coins);
            Coins = Coins + 1000;
            PlayerPrefs.SetInt(COINS, Coins);
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showcoinpotmsg();
            Pickupsound.Play();

            CashSound.Play();

            letsdestroy = true;

        }

        else if (iscoinpot2)
        {
            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            foundcoinpot2 = 1;
            PlayerPrefs.SetInt("foundcoinpot2", foundcoinpot2);

            Coins = PlayerPrefs.GetInt(COINS, Coins);
            Coins = Coins + 1000;
            PlayerPrefs.SetInt(COINS, Coins);
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showcoinpotmsg();
            Pickupsound.Play();

            CashSound.Play();

            letsdestroy = true;

        }

        else if (iscoinpot3)
        {
            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            foundcoinpot3 = 1;
            PlayerPrefs.SetInt("foundcoinpot3", foundcoinpot3);

            Coins = PlayerPrefs.GetInt(COINS, Coins);
            Coins = Coins + 1000;
            PlayerPrefs.SetInt(COINS, Coins);
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showcoinpotmsg();
            Pickupsound.Play();

            CashSound.Play();

            letsdestroy = true;

        }

        else if (iscoinpot4)
        {
            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            foundcoinpot4 = 1;
            PlayerPrefs.SetInt("foundcoinpot4", foundcoinpot4);

            Coins = PlayerPrefs.GetInt(COINS, Coins);
            Coins = Coins + 1000;
            PlayerPrefs.SetInt(COINS, Coins);
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showcoinpotmsg();
            Pickupsound.Play();

            CashSound.Play();

            letsdestroy = true;

        }

        else if (iscoinpot5)
        {
            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            foundcoinpot5 = 1;
            PlayerPrefs.SetInt("foundcoinpot5", foundcoinpot5);
            Coins = PlayerPrefs.GetInt(COINS, Coins);
            Coins = Coins + 1000;
            PlayerPrefs.SetInt(COINS, Coins);
            Coins = PlayerPrefs.GetInt(COINS, Coins);

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showcoinpotmsg();
            Pickupsound.Play();

            CashSound.Play();

            letsdestroy = true;

        }

        else if (isshotgun)
        {
            // Shotgun crate: one shotgun clone and two shotgun ammo clones, then the shotgun
            // message; no coins and no cash sound.
            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            foundshotgun = 1;
            PlayerPrefs.SetInt("foundshotgun", foundshotgun);
            //shotgun pickup
            GameObject gun = Instantiate(shotgun);
            inventory.GetComponent<UI_Inventory>().PickupItem(gun);

            //shotgun ammo pickup
            GameObject ammo = Instantiate(shotgunammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(ammo);

            //2nd shotgun ammo pickup
            GameObject ammo2 = Instantiate(shotgunammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(ammo2);

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showshotgunmsg();
            Pickupsound.Play();


            letsdestroy = true;


        }


        else if (iscrossbow)
        {
            // Crossbow crate: one crossbow clone and two crossbow ammo clones.
            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            foundcrossbow = 1;

            PlayerPrefs.SetInt("foundcrossbow", foundcrossbow);
            //crossbow for pickup
            GameObject cross = Instantiate(crossbow);
            inventory.GetComponent<UI_Inventory>().PickupItem(cross);

            //crossbow ammo for pickup
            GameObject arrows = Instantiate(crossbowammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(arrows);

            //crossbow ammo for pickup
            GameObject arrows2 = Instantiate(crossbowammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(arrows2);
            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showcrossbowmsg();
            Pickupsound.Play();

            letsdestroy = true;
        }


        else if (issmg)
        {
            // SMG crate: one SMG clone and two SMG ammo clones.
            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            foundsmg = 1;
            PlayerPrefs.SetInt("foundsmg", foundsmg);
            //smg to be picked
            GameObject smguns = Instantiate(smg);
            inventory.GetComponent<UI_Inventory>().PickupItem(smguns);

            //smg ammo
            GameObject smgammos = Instantiate(smgammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(smgammos);

            //smg ammo
            GameObject smgammos2 = Instantiate(smgammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(smgammos2);

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showsmgmsg();
            Pickupsound.Play();

            letsdestroy = true;
        }

        else if (isc4)
        {
            // C4 crate: five separate C4 clones, each passed to PickupItem.
            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            foundc4 = 1;
            PlayerPrefs.SetInt("foundc4", foundc4);

            //c4 for pick up
            GameObject c4explosive = Instantiate(c4);
            inventory.GetComponent<UI_Inventory>().PickupItem(c4explosive);

            //2nd c4 for pick up

            GameObject c4explosive2 = Instantiate(c4);
            inventory.GetComponent<UI_Inventory>().PickupItem(c4explosive2);

            //3rd c4 for pick up
            GameObject c4explosive3 = Instantiate(c4);
            inventory.GetComponent<UI_Inventory>().PickupItem(c4explosive3);


            //4th c4 for pick up
            GameObject c4explosive4 = Instantiate(c4);
            inventory.GetComponent<UI_Inventory>().PickupItem(c4explosive4);


            //5th c4 for pick up
            GameObject c4explosive5 = Instantiate(c4);
            inventory.GetComponent<UI_Inventory>().PickupItem(c4explosive5);

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showc4cratemsg();
            Pickupsound.Play();
            letsdestroy = true;

        }

        else if (isgrenade)
        {
            // Grenade crate: five grenade clones.
            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            foundgrenade = 1;
            PlayerPrefs.SetInt("foundgrenade", foundgrenade);

            //grenade for pick up
            GameObject hegrenade = Instantiate(grenade);
            inventory.GetComponent<UI_Inventory>().PickupItem(hegrenade);

            //2rd grenade for pick up
            GameObject hegrenade1 = Instantiate(grenade);
            inventory.GetComponent<UI_Inventory>().PickupItem(hegrenade1);

            //3rd grenade for pick up
            GameObject hegrenade2 = Instantiate(grenade);
            inventory.GetComponent<UI_Inventory>().PickupItem(hegrenade2);

            //4rd grenade for pick up
            GameObject hegrenade3 = Instantiate(grenade);
            inventory.GetComponent<UI_Inventory>().PickupItem(hegrenade3);

            //5th grenade for pick up
            GameObject hegrenade4 = Instantiate(grenade);
            inventory.GetComponent<UI_Inventory>().PickupItem(hegrenade4);

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showgrenadecratemsg();
            Pickupsound.Play();
            letsdestroy = true;


        }

        else if (isbottlebomb)
        {
            // Bottle bomb crate: five bottle bomb clones.
            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            foundbottlebomb = 1;
            PlayerPrefs.SetInt("foundbottlebomb", foundbottlebomb);

            //bottle bomb for pickup
            GameObject bottleexplosiveone = Instantiate(bottlebomb);
            inventory.GetComponent<UI_Inventory>().PickupItem(bottleexplosiveone);

            //2nd  bottle bomb for pickup
            GameObject bottleexplosivetwo = Instantiate(bottlebomb);
            inventory.GetComponent<UI_Inventory>().PickupItem(bottleexplosivetwo);


            //3rd  bottle bomb for pickup
            GameObject bottleexplosivethree = Instantiate(bottlebomb);
            inventory.GetComponent<UI_Inventory>().PickupItem(bottleexplosivethree);

            //4th bottle bomb for pickup
            GameObject bottleexplosivefour = Instantiate(bottlebomb);
            inventory.GetComponent<UI_Inventory>().PickupItem(bottleexplosivefour);


            //5th bottle bomb for pickup
            GameObject bottleexplosivefive = Instantiate(bottlebomb);
            inventory.GetComponent<UI_Inventory>().PickupItem(bottleexplosivefive);

            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showbottlebombcratemsg();
            Pickupsound.Play();
            letsdestroy = true;
        }

        else if (ismedpack)
        {
            // Med pack crate: five med pack clones.
            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            foundmedpack = 1;
            PlayerPrefs.SetInt("foundmedpack", foundmedpack);
            //med kit pack for pick up
            GameObject medic1 = Instantiate(medpack);
            inventory.GetComponent<UI_Inventory>().PickupItem(medic1);

            //2nd med kit pack for pick up
            GameObject medic2 = Instantiate(medpack);
            inventory.GetComponent<UI_Inventory>().PickupItem(medic2);


            //3rd med kit pack for pick up
            GameObject medic3 = Instantiate(medpack);
            inventory.GetComponent<UI_Inventory>().PickupItem(medic3);


            //4nd med kit pack for pick up
            GameObject medic4 = Instantiate(medpack);
            inventory.GetComponent<UI_Inventory>().PickupItem(medic4);


            //5rd med kit pack for pick up
            GameObject medic5 = Instantiate(medpack);
            inventory.GetComponent<UI_Inventory>().PickupItem(medic5);


            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showmedicalcratemsg();
            Pickupsound.Play();
            letsdestroy = true;
        }

        else if (isammopack)
        {
            // Ammo pack: five shotgun, five assault rifle and five SMG ammo clones, fifteen
            // objects in all.
            MissionCanvas.GetComponent<CraftingMissions>().AddCrate(1);
            foundammopack = 1;
            PlayerPrefs.SetInt("foundammopack", foundammopack);
            //shotgun ammo for pick up
            GameObject shotgunammo1 = Instantiate(shotgunammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(shotgunammo1);

            //shotgun ammo2 for pick up
            GameObject shotgunammo2 = Instantiate(shotgunammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(shotgunammo2);

            //shotgun ammo3 for pick up
            GameObject shotgunammo3 = Instantiate(shotgunammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(shotgunammo3);


            //shotgun ammo4 for pick up
            GameObject shotgunammo4 = Instantiate(shotgunammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(shotgunammo4);

            //shotgun ammo5 for pick up
            GameObject shotgunammo5 = Instantiate(shotgunammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(shotgunammo5);


            //assault ammo
            GameObject assaultammo1 = Instantiate(assaultrifleammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(assaultammo1);

            //assault ammo
            GameObject assaultammo2 = Instantiate(assaultrifleammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(assaultammo2);

            //assault ammo
            GameObject assaultammo3 = Instantiate(assaultrifleammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(assaultammo3);

            //assault ammo
            GameObject assaultammo4 = Instantiate(assaultrifleammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(assaultammo4);

            //assault ammo
            GameObject assaultammo5 = Instantiate(assaultrifleammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(assaultammo5);

            //smg 

            GameObject smgammo1 = Instantiate(smgammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(smgammo1);

            //smg 

            GameObject smgammo2 = Instantiate(smgammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(smgammo2);

            //smg 

            GameObject smgammo3 = Instantiate(smgammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(smgammo3);


            //smg 

            GameObject smgammo4 = Instantiate(smgammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(smgammo4);

            //smg 

            GameObject smgammo5 = Instantiate(smgammo);
            inventory.GetComponent<UI_Inventory>().PickupItem(smgammo5);

            // The ammo pack message and pickup sound come after all fifteen clones have been
            // handed over.
            HookPickupsMsgs.GetComponent<HookLootMsgs>().Showammocratemsg();
            Pickupsound.Play();
            // Setting letsdestroy here, as in every branch, starts the countdown in Update after
            // the reward has been paid.
            letsdestroy = true;
        }
        
    }
}
