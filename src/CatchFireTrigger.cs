using UnityEngine;

public class CatchFireTrigger : MonoBehaviour
{
    bool insideTrigger;
    GameObject ShelterTent;
    BurnShelter burn;
    // Use this for initialization
    void Start()
    {

    }

    private void OnTriggerEnter(Collider other)
    {
        // Any Camoshelter entering starts the burn on the first Sheltertent(Clone) found by name.
        if (other.tag == "Camoshelter")
        {
            // Throws if no object named Sheltertent(Clone) exists.
            ShelterTent = GameObject.Find("Sheltertent(Clone)");
            burn = ShelterTent.GetComponent<BurnShelter>();
            GameObject.Find("Sheltertent(Clone)").GetComponent<BurnShelter>().enabled = true;
        }

    }

    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {

        }

    }
}
