/*
 * While a Player-tagged collider is inside this trigger, the two leaf objects lose their mesh
 * colliders and take the tag MS. When it leaves, their colliders come back and both leaves are
 * tagged IOC.
 */
using UnityEngine;

public class DisableMeshOnTrees : MonoBehaviour
{
    public GameObject Leaf1;
    public GameObject Leaf2;
    public bool insideTrigger;

    // Use this for initialization
    void Start()
    {

    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            insideTrigger = true;
            Leaf1.GetComponent<MeshCollider>().enabled = false;
            Leaf2.GetComponent<MeshCollider>().enabled = false;
            Leaf1.tag = "MS";
            Leaf2.tag = "MS";
        }

    }

    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            insideTrigger = false;
            Leaf1.GetComponent<MeshCollider>().enabled = true;
            Leaf2.GetComponent<MeshCollider>().enabled = true;
            // Exit always sets IOC, whatever tag the leaves carried before the player entered.
            Leaf1.tag = "IOC";
            Leaf2.tag = "IOC";
        }

    }
}
