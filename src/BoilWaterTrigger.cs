/*
 * Snaps an object tagged "Dirtybtl" onto CkPos3 and marks its IsBottleInfire as boiled, but only
 * while FireHasPot is true; CookingPotTrigger keeps that flag in step with the pot slot.
 */
using UnityEngine;

public class BoilWaterTrigger : MonoBehaviour {

	private bool insideTrigger;
	public GameObject CkPos3;
	public bool FireHasPot;

	// Use this for initialization
	
	void Start () 
	{
		
	}
	
	
	
	
	
	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Dirtybtl")
		{

			if (FireHasPot) {
			
				insideTrigger = true;
				// Made kinematic first so physics stops moving the bottle before it is parented to
				// CkPos3.
				other.GetComponent<Rigidbody> ().isKinematic = true;
			
				other.transform.position = CkPos3.transform.position;
				other.transform.rotation = CkPos3.transform.rotation;
				other.transform.parent = CkPos3.transform;
				other.GetComponent<IsBottleInfire>().boiled = true;

			
			}
		
		
		}
		
		
		
	}
	
	void OnTriggerExit(Collider other)
	{
		if(other.tag == "Dirtybtl")
		{
			insideTrigger = false;
			
		}
	}
}
