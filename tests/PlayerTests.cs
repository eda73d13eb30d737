/*
 * Checks player conditions, a burning shelter, the game's start and several small trigger and
 * scene helpers. Each test builds only the objects a component looks up, advances the frame clock,
 * and reads back component flags, PlayerPrefs values and the ad request count. Health puts a
 * PlayerHealth1 on an object named PPLAYER and points it at a body. On that body, a vp_Degenerator
 * or a poisioned component is switched on and off by the conditions. Triggers are driven with
 * Engine.Enter and Engine.Exit. Timed behaviour is checked one step before its deadline and again
 * at it.
 */
using AppAdvisory.Ads;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Player conditions, the burning shelter, the game's start and the scene helpers.
/// </summary>
public class PlayerTests : Scene
{
	PlayerHealth1 Health(GameObject body)
	{
		var health = Make("PPLAYER").AddComponent<PlayerHealth1>();
		health.AdvancedPlayerMobile = body;
		return health;
	}

	[Fact]
	public void FreezingAtFiftyDegreesOrBelowHurtsUntilThePlayerWarmsUp()
	{
		var body = Make("AdvancedPlayerMobile");
		var degenerator = body.AddComponent<vp_Degenerator>();
		degenerator.enabled = false;
		var weather = Weather();
		weather.temperature = 51;
		var health = Health(body);
		Engine.Frame(0.5f);

		// Freezing alone changes nothing at 51 degrees. The check turns the degenerator on at 50,
		// so the limit is inclusive, and Warmingup turns it off again.
		health.Freezing();
		health.CheckPlayerCondiotion();
		Assert.False(degenerator.enabled);
		weather.temperature = 50;
		health.CheckPlayerCondiotion();
		Assert.True(degenerator.enabled);
		health.Warmingup();
		Assert.False(degenerator.enabled);
	}

	[Fact]
	public void FoodPoisoningLastsTwentySecondsAndWaterPoisoningTen()
	{
		var body = Make("AdvancedPlayerMobile");
		var poison = body.AddComponent<poisioned>();
		poison.enabled = false;
		Weather();
		var health = Health(body);
		Engine.Frame(0.5f);

		// Food poisoning stays on through 19.5 seconds and is off at 20. Water poisoning works the
		// same way, ending at 10.
		health.foodpoisioning();
		Assert.True(poison.enabled);
		Run(19.5f);
		Assert.True(poison.enabled);
		Run(0.5f);
		Assert.False(poison.enabled);
		health.waterpoisioning();
		Run(9.5f);
		Assert.True(poison.enabled);
		Run(0.5f);
		Assert.False(poison.enabled);
	}

	[Fact]
	public void CamoshelterCatchesFireBurnsToAshAndIsRemoved()
	{
		var tent = Body("Sheltertent", "Camoshelter");
		tent.AddComponent<MeshRenderer>();
		tent.AddComponent<MeshCollider>();
		var prefabBurn = tent.AddComponent<BurnShelter>();
		// The tent serves as a template, with its burn parts hidden and its BurnShelter off. Two
		// copies are made from it, so the fire can be shown to reach only the copy that touches
		// the catcher.
		prefabBurn.enabled = false;
		Fill(prefabBurn, tent);
		foreach (var part in new[] { prefabBurn.Ashpile, prefabBurn.Burntpole1, prefabBurn.Burntpole2, prefabBurn.Burntpole3,
			prefabBurn.FireEffectstent, prefabBurn.FireEffectstent1, prefabBurn.FireEffectstent2 })
			part.SetActive(false);
		var other = Object.Instantiate(tent);
		var shelter = Object.Instantiate(tent);
		var burn = shelter.GetComponent<BurnShelter>();
		var catcher = Body("ShelterCatchesFire");
		catcher.AddComponent<CatchFireTrigger>();
		Engine.Frame(1);

		// Once the first flame shows, the second flame follows after 20 more seconds and the third
		// after 15 more. After 23 more, ash and the three burnt poles appear, and the cover,
		// flames, renderer and box collider are all off.
		Engine.Enter(shelter, catcher);
		Assert.True(burn.enabled);
		Assert.False(other.GetComponent<BurnShelter>().enabled);
		Engine.Frame(1);
		Assert.True(burn.FireEffectstent.activeSelf);
		Run(19, 1);
		Assert.False(burn.FireEffectstent1.activeSelf);
		Run(1, 1);
		Assert.True(burn.FireEffectstent1.activeSelf);
		Run(14, 1);
		Assert.False(burn.FireEffectstent2.activeSelf);
		Run(1, 1);
		Assert.True(burn.FireEffectstent2.activeSelf);
		Run(22, 1);
		Assert.False(burn.Ashpile.activeSelf);
		Run(1, 1);
		Assert.True(burn.Ashpile.activeSelf && burn.Burntpole1.activeSelf && burn.Burntpole2.activeSelf && burn.Burntpole3.activeSelf);
		Assert.False(burn.cover.activeSelf || burn.FireEffectstent.activeSelf || burn.FireEffectstent1.activeSelf || burn.FireEffectstent2.activeSelf);
		Assert.False(shelter.GetComponent<MeshRenderer>().enabled || shelter.GetComponent<BoxCollider>().enabled);
		// The untouched copy keeps its renderer and the template keeps its ash pile hidden, so the
		// burn acts only on the entered copy's parts.
		Assert.True(other.GetComponent<MeshRenderer>().enabled);
		Assert.False(prefabBurn.Ashpile.activeSelf);
		// The burnt shelter is destroyed 30 seconds after it turns to ash. The template and the
		// other copy remain.
		Run(29, 1);
		Assert.True(shelter != null);
		Run(1, 1);
		Assert.True(shelter == null);
		Assert.True(tent != null && other != null);
	}

	[Fact]
	public void GameStartSwitchesOffTheAiAsksForAnInterstitialAndClearsTheDeadMansObjects()
	{
		var ai = Make("EmeraldAi", "EmeraldAi");
		var start = Make("GameStart").AddComponent<DisableObjectsOnStart>();
		start.stufftodisable = new[] { Make("Intro"), Make("Tutorial") };
		// The ad count is read before the first frame, so the single request made at start shows
		// up as one more.
		int asked = AdsManager.instance.interstitialsAsked;
		Engine.Frame(0.5f);
		Assert.False(ai.activeSelf);
		Assert.Equal(asked + 1, AdsManager.instance.interstitialsAsked);

		// With DeadMan set, the listed objects are still on after 5 seconds and off by 5.5.
		start.DeadMan = true;
		Run(5);
		Assert.All(start.stufftodisable, obj => Assert.True(obj.activeSelf));
		Run(0.5f);
		Assert.All(start.stufftodisable, obj => Assert.False(obj.activeSelf));
	}

	[Fact]
	public void PaidNoAdsAsksForNoInterstitial()
	{
		// With NOADS saved as 1, start asks for no interstitial.
		PlayerPrefs.SetInt("NOADS", 1);
		Make("EmeraldAi", "EmeraldAi");
		Make("GameStart").AddComponent<DisableObjectsOnStart>();
		int asked = AdsManager.instance.interstitialsAsked;
		Engine.Frame(0.5f);
		Assert.Equal(asked, AdsManager.instance.interstitialsAsked);
	}

	[Fact]
	public void StorageMessageShowsWhileThePlayerIsAtTheBox()
	{
		var box = Body("StoreBox").AddComponent<StoreBoxHelper>();
		box.StorageMsg = Make("StorageMsg");
		box.StorageMsg.SetActive(false);
		var player = Body("PPLAYER", "PPLAYER");
		Engine.Frame(0.5f);

		// The storage message follows the player into and out of the box trigger.
		Engine.Enter(player, box.gameObject);
		Assert.True(box.StorageMsg.activeSelf);
		Engine.Exit(player, box.gameObject);
		Assert.False(box.StorageMsg.activeSelf);
	}

	[Fact]
	public void WaterSoundPlaysOnlyWhileThePlayerIsInside()
	{
		var shore = Body("Shore").AddComponent<WaterSoundTrigger>();
		shore.Waterobj = Make("Water");
		var sound = shore.Waterobj.AddComponent<AudioSource>();
		// The sound is started by hand and is stopped by the first frame, so it plays again only
		// once the player enters.
		sound.Play();
		var player = Body("PPLAYER", "PPLAYER");
		Engine.Frame(0.5f);
		Assert.False(sound.isPlaying);

		Engine.Enter(player, shore.gameObject);
		Assert.True(sound.isPlaying);
		Engine.Exit(player, shore.gameObject);
		Assert.False(sound.isPlaying);
	}

	[Fact]
	public void LeafCollidersTurnOffWhileThePlayerIsUnderTheTree()
	{
		var tree = Body("Tree").AddComponent<DisableMeshOnTrees>();
		Fill(tree);
		var leaves = new[] { tree.Leaf1.AddComponent<MeshCollider>(), tree.Leaf2.AddComponent<MeshCollider>() };
		var player = Body("Player", "Player");
		Engine.Frame(0.5f);

		// While the player is under the tree, each leaf collider is off and tagged MS. Leaving
		// turns it back on and tags it IOC.
		Engine.Enter(player, tree.gameObject);
		Assert.All(leaves, leaf => Assert.False(leaf.enabled));
		Assert.All(leaves, leaf => Assert.Equal("MS", leaf.tag));
		Engine.Exit(player, tree.gameObject);
		Assert.All(leaves, leaf => Assert.True(leaf.enabled));
		Assert.All(leaves, leaf => Assert.Equal("IOC", leaf.tag));
	}

	[Fact]
	public void HitMarkerHidesHalfASecondAfterItShows()
	{
		var checker = Make("HitMarkerCheck").AddComponent<CheckhitMarker>();
		checker.hitMarker = Make("HitMarker");
		var marker = checker.hitMarker.AddComponent<RawImage>();
		// After two quarter-second frames the marker still shows. The third frame hides it and
		// leaves timeLeft at 0.5.
		Engine.Frame(0.25f);
		Engine.Frame(0.25f);
		Assert.True(marker.enabled);
		Engine.Frame(0.25f);
		Assert.False(marker.enabled);
		Assert.Equal(0.5f, checker.timeLeft);
	}

	[Fact]
	public void ItemSlidesRightOrLeftAtItsSpeed()
	{
		// Half a second moving right shifts x by 1, and one second moving left shifts it by 2,
		// from 1 to -1. That is 2 units per second in either direction.
		var item = Make("Message").AddComponent<MoveItem>();
		item.right = true;
		Engine.Frame(0.5f);
		Assert.Equal(new Vector3(1, 0, 0), item.transform.position);
		item.right = false;
		item.left = true;
		Engine.Frame(1);
		Assert.Equal(new Vector3(-1, 0, 0), item.transform.position);
	}

	[Fact]
	public void DangerZoneAnimalMovesUnderTheHolder()
	{
		var holder = Make("AnimalHolder", "DangerZoneAnimals");
		holder.transform.position = new Vector3(1, 0, 0);
		// The animal is reparented under the object tagged DangerZoneAnimals and keeps its world
		// position of (3, 0, 0).
		var zone = Make("DangerZone").AddComponent<DangerZoneAnimalsHolder>();
		zone.Animal = Make("Wolf");
		zone.Animal.transform.position = new Vector3(3, 0, 0);
		Engine.Frame(0.5f);
		Assert.Same(holder.transform, zone.Animal.transform.parent);
		Assert.Equal(new Vector3(3, 0, 0), zone.Animal.transform.position);
	}

	[Fact]
	public void BottleInWaterFlagIsClearedAtStart()
	{
		// changewaterbool clears bottleInWater on the canvas's CookingSmeltingInfo at start.
		var flags = Canvas().GetComponent<CookingSmeltingInfo>();
		flags.bottleInWater = true;
		Make("WaterFlag").AddComponent<changewaterbool>();
		Engine.Frame(0.5f);
		Assert.False(flags.bottleInWater);
	}
}
