using UnityEngine;

/// <summary>
/// Marks the player as poisoned while enabled; PlayerHealth1 switches it on and off.
/// </summary>
public class poisioned : MonoBehaviour {
}
