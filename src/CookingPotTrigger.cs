using UnityEngine;

/// <summary>
/// Keeps BoilWaterTrigger in step with whether anything sits in CkPos4.
/// </summary>
public class CookingPotTrigger : MonoBehaviour {

	public GameObject pot;
	public GameObject DynamicCampFire;
	public GameObject CkPos4;
	public bool droppot;
	// Use this for initialization

	void Start () 
	{
	}



	// Update is called once per frame
	void Update () 
	{
		//this space needs to be empty
		if(CkPos4.transform.childCount == 0)
		{
			DynamicCampFire.GetComponent<BoilWaterTrigger>().enabled = false;
			DynamicCampFire.GetComponent<BoilWaterTrigger> ().FireHasPot = false;
		}
		//only 1 item should be in that space, the pot.
		else if(CkPos4.transform.childCount == 1)
		{
			DynamicCampFire.GetComponent<BoilWaterTrigger>().enabled = true;
			DynamicCampFire.GetComponent<BoilWaterTrigger> ().FireHasPot = true;
		}


	}

	void OnTriggerEnter(Collider other)
	{
		// droppot blocks the snap. Unlike CampfireItemPlacementTrigger, this leaves the pot's
		// Rigidbody as it is.
		if(other.tag == "MetalPot" && !droppot)
		{
			DynamicCampFire.GetComponent<BoilWaterTrigger> ().enabled = true;
			DynamicCampFire.GetComponent<BoilWaterTrigger> ().FireHasPot = true;
			other.transform.position = CkPos4.transform.position;
			other.transform.rotation = CkPos4.transform.rotation;
			other.transform.parent = CkPos4.transform;

		}



	}

	/// <summary>
	/// Hides the pot and unparents everything in CkPos4; on the next Update the empty slot turns
	/// boiling off.
	/// </summary>
	public void takepot()
	{
		pot.SetActive (false);

		DynamicCampFire.GetComponent<BoilWaterTrigger> ().enabled = false;

			CkPos4.SetActive (true);
			CkPos4.transform.DetachChildren ();

	}

}
