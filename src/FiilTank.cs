/*
 * Retires a used fuel can: both methods move PassToAnimalBin under the DeadAnimals object and
 * deactivate it, and fillup first adds 50 fuel through the EnterTrigger object's EnterPickup.
 */
using UnityEngine;

public class FiilTank : MonoBehaviour
{
	GameObject DeadAnimals;
		
	// Use this for initialization
	void Start ()
	{
		DeadAnimals = GameObject.FindWithTag ("DeadAnimals");
	}

	public void binit ()
	{
		PassToAnimalBin.transform.parent = DeadAnimals.transform;
		PassToAnimalBin.SetActive(false);
	}
	public void fillup ()
	{
		GameObject.Find ("EnterTrigger").GetComponent<EnterPickup> ().FuelFiller (50);
		PassToAnimalBin.transform.parent = DeadAnimals.transform;
		PassToAnimalBin.SetActive(false);
	}
	public GameObject PassToAnimalBin;
}
