using UnityEngine;

/// <summary>
/// Sends its object to the bin: it is moved under the DeadAnimals object and deactivated instead of
/// destroyed, as FiilTank.binit does.
/// </summary>
public class PassToBin : MonoBehaviour
{
	GameObject DeadAnimals;

	// Use this for initialization
	void Start ()
	{
		DeadAnimals = GameObject.FindWithTag ("DeadAnimals");
	}

	public void SendToBin ()
	{
		transform.parent = DeadAnimals.transform;
		gameObject.SetActive(false);
	}
}
