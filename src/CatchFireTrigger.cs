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
        // A Camoshelter entering starts the burn on that shelter.
        if (other.tag == "Camoshelter")
        {
            ShelterTent = other.gameObject;
            burn = ShelterTent.GetComponent<BurnShelter>();
            burn.enabled = true;
        }

    }

    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {

        }

    }
}
