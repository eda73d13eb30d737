/*
 * Places an object tagged "Rawmeat" on CkPos1 and sets its IsFoodOnTheCampfire Cook flag.
 */
using UnityEngine;

public class CookingTrigger : MonoBehaviour {

	private bool insideTrigger;
	public GameObject CkPos1;


	// Use this for initialization
	
	void Start () 
	{
		
	}
	
	
	
	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Rawmeat")
		{
			insideTrigger = true;
		
			other.GetComponent<Rigidbody>().isKinematic = true;
			// Throws if the object has no IsFoodOnTheCampfire, after it has already been made
			// kinematic but before it is moved.
			other.GetComponent<IsFoodOnTheCampfire>().Cook = true;
			other.transform.position = CkPos1.transform.position;
			other.transform.rotation = CkPos1.transform.rotation;
			other.transform.parent = CkPos1.transform;
		
		}
		
		
		
	}
	
	void OnTriggerExit(Collider other)
	{
		if(other.tag == "Rawmeat")
		{
			insideTrigger = false;


		}
	}
}
