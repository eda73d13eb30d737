using UnityEngine;

/// <summary>
/// A berry bush; EatBerryTrigger counts the berries eaten from it.
/// </summary>
public class BerryBushTrigger : MonoBehaviour {

	public int BerrysAte;
}
