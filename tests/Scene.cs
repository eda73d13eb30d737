using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty world and builds the objects that the scripts look up by name and
/// tag; the engine stand-in runs the frames and the trigger contacts.
/// </summary>
public abstract class Scene
{
	protected Scene()
	{
		Engine.Clear();
		PlayerPrefs.DeleteAll();
	}

	protected static GameObject Make(string name, string tag = "Untagged", GameObject parent = null)
	{
		var made = new GameObject(name) { tag = tag };
		made.transform.parent = parent == null ? null : parent.transform;
		return made;
	}

	/// <summary>An object with an enabled BoxCollider: a trigger, or what moves into one.</summary>
	protected static GameObject Body(string name, string tag = "Untagged", GameObject parent = null)
	{
		var made = Make(name, tag, parent);
		made.AddComponent<BoxCollider>();
		return made;
	}

	/// <summary>A body with a Rigidbody, lying away from the origin where the slots are.</summary>
	protected static GameObject Movable(string name, string tag)
	{
		var made = Body(name, tag);
		made.AddComponent<Rigidbody>();
		made.transform.position = new Vector3(5, 5, 5);
		return made;
	}

	protected static GameObject Prefab(string name, int id)
	{
		var made = Make(name);
		made.AddComponent<Item>().id = id;
		return made;
	}

	protected static void Run(float seconds, float step = 0.5f)
	{
		for (float passed = 0; passed < seconds; passed += step)
			Engine.Frame(step);
	}

	/// <summary>The mover stays in the trigger on each one-second frame, as the physics step sends it.</summary>
	protected static void Stand(GameObject mover, GameObject trigger, float seconds)
	{
		for (float passed = 0; passed < seconds; passed++)
		{
			Engine.Stay(mover, trigger);
			Engine.Frame(1);
		}
	}

	/// <summary>Blank objects for the scene art that a script holds in its unset GameObject fields.</summary>
	protected static List<GameObject> Fill(Component script, GameObject parent = null)
	{
		var made = new List<GameObject>();
		foreach (var field in script.GetType().GetFields())
			if (field.FieldType == typeof(GameObject) && field.GetValue(script) == null)
			{
				made.Add(Make(field.Name, parent: parent));
				field.SetValue(script, made[made.Count - 1]);
			}
		return made;
	}

	/// <summary>The GameCanvas with its message panel and shared flags.</summary>
	protected static CraftingAndHealthMsgs Canvas()
	{
		var canvas = Make("GameCanvas", "GameCanvas");
		canvas.AddComponent<CookingSmeltingInfo>();
		var messages = canvas.AddComponent<CraftingAndHealthMsgs>();
		messages.MsgText = Make("MsgText").AddComponent<Text>();
		messages.MsgTextinv = Make("MsgTextinv").AddComponent<Text>();
		messages.PlayerMessages = Make("PlayerMessages");
		messages.PlayerMessages.AddComponent<Image>().enabled = false;
		messages.chopwoodaudio = Make("ChopWood");
		messages.chopwoodaudio.AddComponent<AudioSource>();
		return messages;
	}

	protected static UI_Inventory Inventory()
	{
		return Make("Inventory", "UltimateInv").AddComponent<UI_Inventory>();
	}

	protected static UniStormMobileWeatherSystem_C Weather()
	{
		return Make("UniStormSystemEditor").AddComponent<UniStormMobileWeatherSystem_C>();
	}

	/// <summary>The player's vitals, on AdvancedPlayerMobile tagged Player.</summary>
	protected static PlayerVitalsExample Vitals()
	{
		return Body("AdvancedPlayerMobile", "Player").AddComponent<PlayerVitalsExample>();
	}
}
