/*
 * Shows StorageMsg while a PPLAYER-tagged collider is inside the trigger and hides it when the
 * collider leaves.
 */
using UnityEngine;

public class StoreBoxHelper : MonoBehaviour
{
	public GameObject StorageMsg;
	bool insideTrigger;

	// Use this for initialization
	void Start ()
	{
		
	}
	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "PPLAYER") {
			insideTrigger = true;
			StorageMsg.SetActive (true);
		}
	}
	void OnTriggerExit (Collider other)
	{
		if (other.tag == "PPLAYER") {
			insideTrigger = false;
			StorageMsg.SetActive (false);
		}
	}
}
