/*
 * Snaps objects into fixed slots on the fire by tag: Rawmeat to CkPos1, RawFish to CkPos2 and
 * MetalPot to CkPos4. Each one becomes kinematic and a child of its slot; cooking flags are set by
 * CookingTrigger and CookingTriggerFish.
 */
using UnityEngine;

public class CampfireItemPlacementTrigger : MonoBehaviour {

	public GameObject CkPos1;
	public GameObject CkPos2;
	public GameObject CkPos3;
	public GameObject CkPos4;
	public GameObject pot;

	// Use this for initialization
	
	void Start () 
	{
		
	}
	
	
	
	
	
	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Rawmeat")
		{
			other.GetComponent<Rigidbody> ().isKinematic = true;

			other.transform.position = CkPos1.transform.position;
			other.transform.rotation = CkPos1.transform.rotation;
			other.transform.parent = CkPos1.transform;
		
		}

		if(other.tag == "RawFish")
		{
			other.GetComponent<Rigidbody> ().isKinematic = true;
			
			other.transform.position = CkPos2.transform.position;
			other.transform.rotation = CkPos2.transform.rotation;
			other.transform.parent = CkPos2.transform;
			
		}

		// The pot becomes a child of CkPos4, and that child count is what CookingPotTrigger reads
		// to turn boiling on.
		if(other.tag == "MetalPot")
		{
			other.GetComponent<Rigidbody> ().isKinematic = true;
			
			other.transform.position = CkPos4.transform.position;
			other.transform.rotation = CkPos4.transform.rotation;
			other.transform.parent = CkPos4.transform;
			
		}
		
		
		
	}
}
