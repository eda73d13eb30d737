using UnityEngine;

/// <summary>
/// Holds a player reference only; it does nothing each frame.
/// </summary>
public class SpawnsFollowPlayer : MonoBehaviour {
	
	public Transform player;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}


}
