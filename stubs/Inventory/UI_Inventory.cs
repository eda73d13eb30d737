// Stand-in for the inventory package's UI_Inventory: it holds the items picked up and draws nothing.
using System.Collections.Generic;
using UnityEngine;

public class UI_Inventory : MonoBehaviour
{
	public readonly List<GameObject> items = new List<GameObject>();

	/// <summary>
	/// Takes the object out of the world and holds it.
	/// </summary>
	public void PickupItem(GameObject item)
	{
		item.SetActive(false);
		items.Add(item);
	}

	public int CountItem(int id)
	{
		return items.FindAll(item => IdOf(item) == id).Count;
	}

	public void DecreaseItem(int id, int amount)
	{
		for (int i = 0; i < amount; i++)
			items.Remove(items.Find(item => IdOf(item) == id));
	}

	public void UpdateInventoryUI()
	{
	}

	static int IdOf(GameObject item)
	{
		var found = item.GetComponent<Item>();
		return found == null ? -1 : found.id;
	}
}
