// The start: plays the engine's part for one flow with the game's own scripts. A crafted campfire
// is lit with a bow drill (SparkFireNew), then a raw fish is cooked on it (CookingTriggerFish,
// IsFishonCampfire).
using System;
using UnityEngine;
using UnityEngine.UI;

GameObject Make(string name, GameObject parent = null)
{
	var made = new GameObject(name);
	made.transform.parent = parent == null ? null : parent.transform;
	return made;
}

void Run(float seconds)
{
	for (float passed = 0; passed < seconds; passed += 0.5f)
		Engine.Frame(0.5f);
}

var canvas = Make("GameCanvas");
canvas.tag = "GameCanvas";
canvas.AddComponent<CookingSmeltingInfo>();
var messages = canvas.AddComponent<CraftingAndHealthMsgs>();
messages.MsgText = Make("MsgText").AddComponent<Text>();
messages.MsgTextinv = Make("MsgTextinv").AddComponent<Text>();
messages.PlayerMessages = Make("PlayerMessages");
messages.PlayerMessages.AddComponent<Image>();
Make("MissionCanvas").AddComponent<CraftingMissions>().gameObject.tag = "missioncanvas";
var fpsCamera = Make("FPSCamera").AddComponent<Camera>();
var weaponCamera = Make("WeaponCamera").AddComponent<Camera>();

var craftedFire = Make("CraftedCampFire");
craftedFire.AddComponent<BoxCollider>();
craftedFire.AddComponent<vp_Remover>().enabled = false;
var placement = craftedFire.AddComponent<CampfireItemPlacementTrigger>();
var dynamicFire = Make("DynamicCampFire", craftedFire);
dynamicFire.AddComponent<BoxCollider>().enabled = false;
var burning = dynamicFire.AddComponent<FireBurning>();
foreach (var script in new Behaviour[] { burning, dynamicFire.AddComponent<PlayerVitalsFire>(), dynamicFire.AddComponent<CookingTrigger>(),
	dynamicFire.AddComponent<CookingTriggerFish>(), dynamicFire.AddComponent<CookingPotTrigger>(), dynamicFire.AddComponent<BoilWaterTrigger>() })
	script.enabled = false;
placement.CkPos1 = dynamicFire.GetComponent<CookingTrigger>().CkPos1 = Make("CkPos1", dynamicFire);
placement.CkPos2 = dynamicFire.GetComponent<CookingTriggerFish>().CkPos2 = Make("CkPos2", dynamicFire);
placement.CkPos4 = dynamicFire.GetComponent<CookingPotTrigger>().CkPos4 = Make("CkPos4", dynamicFire);
placement.CkPos2.transform.position = new Vector3(0, 0.5f, 0.2f);
dynamicFire.GetComponent<CookingPotTrigger>().DynamicCampFire = dynamicFire;
var fireTrigger = Make("FireTrigger", craftedFire);
fireTrigger.AddComponent<BoxCollider>();
var spark = fireTrigger.AddComponent<SparkFireNew>();
spark.ShowInfo = "Use the bow drill to light the fire";
spark.DynamicCampFire = burning.DynamicCampFire = dynamicFire;
spark.CraftedCampFire = burning.CraftedCampfire = craftedFire;
spark.FireTrigger = burning.FireTrigger = fireTrigger;
spark.ignitefireman = Make("IgniteFireMan", craftedFire);
spark.ignitefireman.SetActive(false);
spark.bowdrillpos = Make("BowDrillPos", craftedFire);
burning.FireWoodLitText = Make("FireWoodLitText").AddComponent<Text>();
// The fire's logs, ash and effects are art in the scene: blank objects stand in for them.
foreach (var field in typeof(FireBurning).GetFields())
	if (field.FieldType == typeof(GameObject) && field.GetValue(burning) == null)
		field.SetValue(burning, Make(field.Name, dynamicFire));

var bowDrill = Make("BowDrill");
bowDrill.tag = "BowDrill";
bowDrill.AddComponent<BoxCollider>();
var rawFish = Make("RawFish");
rawFish.tag = "RawFish";
rawFish.AddComponent<BoxCollider>();
rawFish.AddComponent<Rigidbody>();
var cooking = rawFish.AddComponent<IsFishonCampfire>();
cooking.CookedMsg = "Your fish is cooked";
cooking.CookedFish = Make("CookedFish", rawFish);
cooking.CookingFlames = Make("CookingFlames", rawFish);
cooking.CookedFish.SetActive(false);
cooking.CookingFlames.SetActive(false);

Engine.Frame(0.5f);
Engine.Enter(bowDrill, fireTrigger);
Console.WriteLine("The bow drill enters the fire: first-person camera " + (fpsCamera.enabled ? "on" : "off") + ", ignite view " + (spark.ignitefireman.activeSelf ? "on" : "off"));
Run(2);
Console.WriteLine("2 s later the campfire is tagged " + dynamicFire.tag + ", burning " + burning.enabled + ", fish cooking " + dynamicFire.GetComponent<CookingTriggerFish>().enabled);
Run(3);
Console.WriteLine("3 s later: cameras " + (fpsCamera.enabled && weaponCamera.enabled ? "back" : "off") + ", fire trigger active " + fireTrigger.activeSelf + ", " + burning.FireWoodLitText.text);

Engine.Enter(rawFish, dynamicFire);
Console.WriteLine("The raw fish lands on the fire at " + rawFish.transform.position + ", under " + rawFish.transform.parent.name);
Run(27);
Console.WriteLine("27 s later, flames " + (cooking.CookingFlames.activeSelf ? "on" : "off") + ", message: " + messages.MsgText.text);
Run(3);
Console.WriteLine("3 s later the raw fish is " + (rawFish == null ? "gone" : "still there") + ", the cooked fish is " + (cooking.CookedFish.activeSelf ? "out" : "hidden")
	+ " at " + cooking.CookedFish.transform.position + ", cook-a-fish mission done " + (PlayerPrefs.GetInt("CookFish") == 1));
