/*
 * Places an object tagged "RawFish" on CkPos2 and sets its IsFishonCampfire Cook flag.
 */
using UnityEngine;

public class CookingTriggerFish : MonoBehaviour {

	private bool insideTrigger;
	public GameObject CkPos2;

	// Use this for initialization
	
	void Start () 
	{
		
	}
	
	
	
	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "RawFish")
		{
			insideTrigger = true;
			other.GetComponent<Rigidbody>().isKinematic = true;
			// Throws if the object has no IsFishonCampfire, after it has already been made
			// kinematic but before it is moved.
			other.GetComponent<IsFishonCampfire>().Cook = true;
			other.transform.position = CkPos2.transform.position;
			other.transform.rotation = CkPos2.transform.rotation;
			other.transform.parent = CkPos2.transform;
		
		}
		
		
		
	}
	
	void OnTriggerExit(Collider other)
	{
		if(other.tag == "RawFish")
		{
			insideTrigger = false;

			
		}
	}
}
