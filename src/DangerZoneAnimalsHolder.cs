/*
 * At start, moves the assigned Animal under the object tagged DangerZoneAnimals, which is found by
 * tag.
 */
using UnityEngine;

public class DangerZoneAnimalsHolder : MonoBehaviour
{
    public GameObject Animal;
    GameObject AnimalHolder;

    // Use this for initialization
    void Start()
    {
        AnimalHolder = GameObject.FindWithTag("DangerZoneAnimals");
        Animal.transform.parent = AnimalHolder.transform;
    }

}
