/*
 * Shows short player messages on one shared UI panel. Each public method switches on the panel's
 * Image, writes a fixed line into MsgText and starts one of two timer coroutines that clear the
 * panel again. The two timers work the same way and share the msgsShown count, so when messages
 * come close together only the newest one's timer clears the panel, and an older timer never wipes
 * a newer message. The chopped-wood message also fills MsgTextinv and plays the chopwoodaudio
 * AudioSource. PlayerMessages, MsgText and MsgTextinv must be assigned, because the methods and
 * timers use them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CraftingAndHealthMsgs : MonoBehaviour
{
    /// <summary>
    /// Second text line. Only the chopped-wood message writes it, but both timers clear it.
    /// </summary>
    public Text MsgTextinv;
    public Text MsgText;
    /// <summary>
    /// Panel whose Image component is switched on to show a message and switched off when a timer
    /// clears it.
    /// </summary>
    public GameObject PlayerMessages;
    public bool invehicle;
    /// <summary>
    /// Object whose AudioSource plays with the chopped-wood message.
    /// </summary>
    public GameObject chopwoodaudio;
    /// <summary>
    /// Counts the timers started so far. Each timer keeps its own number and clears the panel only
    /// if that number is still the latest after its wait.
    /// </summary>
    int msgsShown;

   
    void Start()
    {
    }

   /// <summary>
   /// The messages from here down to FoodHealthMsgs all follow one pattern: show the panel, set
   /// MsgText, then start StopMsgs so the text goes away five seconds later.
   /// </summary>
   public void Sulferloot()
    {
        // The Image is looked up again on every call, so PlayerMessages must carry an Image
        // component or this line throws.
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "You Found 5 x Sulfer";
        StartCoroutine(StopMsgs());
    }
    public void Gunpowderloot()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "You Found 5 x Gun Powder";
        StartCoroutine(StopMsgs());
    }
    public void Campfire0()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "You Found 10 x Cooked Meat";
        StartCoroutine(StopMsgs());
    }
    public void Cauldronloot0()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "You Found 5 x Clean Water , 5 x Cooked Fish";
        StartCoroutine(StopMsgs());
    }
    public void Chestloot0()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "You Found 5000 x Gold Coins , 10 x C4";
        StartCoroutine(StopMsgs());
    }
    public void Potloot0()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "You Found 1000 x Gold Coins";
        StartCoroutine(StopMsgs());
    }
    public void Barrel1Loot()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "You Found 5 x GunPowder, 5 x Sulfur, 5 x Bottles";
        StartCoroutine(StopMsgs());
    }
    public void Barrel0Loot()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "You Found 3 x Apples, 3 x Bannanas, 4 x Animal Fat";
        StartCoroutine(StopMsgs());
    }
    public void ClothLoot()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "You Found 5 x Cloth";
        StartCoroutine(StopMsgs());
    }
    /// <summary>
    /// A refusal rather than a loot message. It is shown when crafting needs a workbench and is
    /// cleared the same way.
    /// </summary>
    public void WorkbenchMsgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "You need a Workbench to craft this item";
        StartCoroutine(StopMsgs());
    }
    /// <summary>
    /// The text mentions a bandage adding 20 health, but this method only shows the message and
    /// changes no health value.
    /// </summary>
    public void FoodHealthMsgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "You used a bandage, + 20 Health";
        StartCoroutine(StopMsgs());
    }

    /// <summary>
    /// Clears the panel five seconds after it starts, unless a newer message has started its own
    /// five seconds since.
    /// </summary>
    IEnumerator StopMsgs()
    {
        // The pre-increment gives this timer its own number. Example: two messages start timers 3
        // and 4 one second apart. After its wait, timer 3 finds msgsShown at 4 and leaves. Timer 4
        // clears the panel, so the second message stays its full five seconds.
        int shown = ++msgsShown;
        yield return new WaitForSeconds(5);
        // A newer message has taken the panel, so the panel is left for that message's timer to
        // clear.
        if (shown != msgsShown) yield break;
        PlayerMessages.GetComponent<Image>().enabled = false;
        // Both text lines are emptied, so any second line written by the chopped-wood message goes
        // as well.
        MsgText.text = string.Empty;
        MsgTextinv.text = string.Empty;
        StopCoroutine(StopMsgs());
    }

    /// <summary>
    /// Unlike the other messages, this one fills both text lines and plays the chopwoodaudio clip.
    /// The pickup timer then clears both lines.
    /// </summary>
    public void AddChoppedWoodInventoryMsgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        chopwoodaudio.GetComponent<AudioSource>().Play();
        MsgText.text = "Chopped Log";
        MsgTextinv.text = "10 x Wood Planks Added To Inventory";
        chopwoodaudio.GetComponent<AudioSource>().Play();
        chopwoodaudio.GetComponent<AudioSource>().Play();
        StartCoroutine(StopItemPickupsMsgs());
        
    }

    /// <summary>
    /// The pickup messages from here to SearchbodyMsg use StopItemPickupsMsgs. It clears after the
    /// same five seconds and shares msgsShown with StopMsgs.
    /// </summary>
    public void AddFishLootMsgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Picked up 1 x Raw Fish";
        StartCoroutine(StopItemPickupsMsgs());

    }
    public void AddBackPackMsgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Picked up Back Pack";
        StartCoroutine(StopItemPickupsMsgs());
    }
    public void AddMonsterLootMsgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Picked up 2 x Bottle Bomb, 5 x Metal, 2 x C4";
        StartCoroutine(StopItemPickupsMsgs());
    }
    public void AddSmallAnimalLootMsgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Picked up 1 x Meat, 1 x Animal Fat, 1 x Cloth";
        StartCoroutine(StopItemPickupsMsgs());
    }
    public void AddMediumAnimalLootMsgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Picked up 2 x Meat, 2 x Animal Fat, 2 x Cloth";
        StartCoroutine(StopItemPickupsMsgs());
    }
    public void AddBigAnimalLootMsgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Picked up 4 x Meat, 3 x Animal Fat, 3 x Cloth";
        StartCoroutine(StopItemPickupsMsgs());
    }
    public void AddSharkLootMsgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Picked up 5 x Meat, 5 x Animal Fat";
        StartCoroutine(StopItemPickupsMsgs());
    }
    public void AddSkeletonLootMsgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Picked up 2 x Charcoal, 2 x Metal, 3 x Cloth";
        StartCoroutine(StopItemPickupsMsgs());
    }
    public void AddMetalRocksMsgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Picked up 8 x Metal Ore , 2 x Rocks";
        StartCoroutine(StopItemPickupsMsgs());
    }
    public void AddSulferRocksMsgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Picked up 8 x Sulfer Ore , 2 x Rocks";
        StartCoroutine(StopItemPickupsMsgs());
    }
    public void AddRocksMsgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Picked up 10 x Rocks";
        StartCoroutine(StopItemPickupsMsgs());
    }

    public void AddTreeLogsMsgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Picked up 5 x Wood Logs , 2 x Long Leaf";
        StartCoroutine(StopItemPickupsMsgs());
    }
    public void AddWoodPlanksMsgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Picked up 5 x Wood Planks";
        StartCoroutine(StopItemPickupsMsgs());
    }
    public void AddTrappedAnimalMsgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Picked up Raw Meat";
        StartCoroutine(StopItemPickupsMsgs());
    }
    public void AddTrappedFishMsgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Picked up Raw Fish";
        StartCoroutine(StopItemPickupsMsgs());
    }
    public void AddCleanWaterMsgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Filled Bottle With Fresh Water";
        StartCoroutine(StopItemPickupsMsgs());
    }
    public void AddSaltWaterMsgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Filled Bottle With Salty Water";
        StartCoroutine(StopItemPickupsMsgs());
    }
    public void ItemPickupsMsgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Picked up Wood Plank";
        StartCoroutine(StopItemPickupsMsgs());
    }
    /// <summary>
    /// A prompt rather than a pickup. It is still cleared after five seconds, whether or not the
    /// player acts on it.
    /// </summary>
    public void SearchbodyMsg()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Press Grab To Search Corpse";
        StartCoroutine(StopItemPickupsMsgs());
    }
    /// <summary>
    /// The weapon and ammo messages from here to AssaultRifleMsgs go back to using StopMsgs.
    /// </summary>
    public void PistolMsgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Pistol Bullets Added";
        StartCoroutine(StopMsgs());
    }
    public void ShotgunMsgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Shotgun Bullets Added";
        StartCoroutine(StopMsgs());
    }
    public void SniperMsgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Sniper Rifle Bullets Added";
        StartCoroutine(StopMsgs());
    }
    public void SMGMsgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "SMG Bullets Added";
        StartCoroutine(StopMsgs());
    }
    public void RevolverMsgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Revolver Bullets Added";
        StartCoroutine(StopMsgs());
    }
    public void GrenadeMsgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Grenade Added";
        StartCoroutine(StopMsgs());
    }
    public void MotolovMsgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Motolov Cocktail Added";
        StartCoroutine(StopMsgs());
    }
    public void C4Msgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "C4 Explosive Added";
        StartCoroutine(StopMsgs());
    }
    public void BroadSwordMsgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "BroadSword Added";
        StartCoroutine(StopMsgs());
    }
    public void LongSwordMsgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "LongSword Added";
        StartCoroutine(StopMsgs());
    }
    public void MetalAxeMsgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Metal Axe Added";
        StartCoroutine(StopMsgs());
    }
    public void WoodArrowMsgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Wooden Arrows Added";
        StartCoroutine(StopMsgs());
    }
    public void CrossBowBoltMsgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Metal CrossBow Bolts Added";
        StartCoroutine(StopMsgs());
    }
    public void AssaultRifleMsgs()
    {
        PlayerMessages.GetComponent<Image>().enabled = true;
        MsgText.text = "Assault Rifle Bullets Added";
        StartCoroutine(StopMsgs());
    }
    /// <summary>
    /// Identical to StopMsgs and shares its count, so a newer message of either kind keeps the
    /// panel.
    /// </summary>
    IEnumerator StopItemPickupsMsgs()
    {
        // Takes its number from the same msgsShown count, so a StopMsgs timer and this one never
        // hold the same number.
        int shown = ++msgsShown;
        yield return new WaitForSeconds(5);
        if (shown != msgsShown) yield break;
        // Clears MsgTextinv as well, which is how the chopped-wood message's second line
        // disappears.
        PlayerMessages.GetComponent<Image>().enabled = false;
        MsgText.text = string.Empty;
        MsgTextinv.text = string.Empty;
        StopCoroutine(StopItemPickupsMsgs());
    }
}
