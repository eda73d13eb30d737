// Stand-in for the inventory package's item component: the id that UI_Inventory counts by.
using UnityEngine;

public class Item : MonoBehaviour
{
	public int id;
}
