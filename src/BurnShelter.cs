/*
 * Burns down the shelter object this script sits on, over a countdown that starts at Firetimer
 * seconds. Start caches the shelter's renderer and its two colliders and shows the first fire
 * effect. Each frame, Update lowers the timer, adds the second effect below 40 and the third below
 * 25. Below 2 it hides the shelter and cover, shows the ash pile and burnt poles, turns every fire
 * effect off and starts endfire, which destroys the object 30 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BurnShelter : MonoBehaviour
{
    public GameObject Burntpole1;
    public GameObject Burntpole2;
    public GameObject Burntpole3;
    /// <summary>
    /// Seconds left to burn. With the default of 60, the second effect appears after 20 seconds,
    /// the third after 35 and the shelter falls after 58.
    /// </summary>
    public float Firetimer = 60f;
    public GameObject FireEffectstent;
    public GameObject FireEffectstent1;
    public GameObject FireEffectstent2;
    public GameObject cover;
    GameObject ShelterTent;
    public GameObject Ashpile;
    MeshRenderer shelterRenderer;
    MeshCollider shelterMeshCollider;
    BoxCollider shelterBoxCollider;
    // Use this for initialization
    void Start()
    {
        // The shelter on fire is the one this script is on.
        ShelterTent = gameObject;
        shelterRenderer = ShelterTent.GetComponent<MeshRenderer>();
        shelterMeshCollider = ShelterTent.GetComponent<MeshCollider>();
        shelterBoxCollider = ShelterTent.GetComponent<BoxCollider>();
        FireEffectstent.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        Firetimer -= Time.deltaTime;
        if (Firetimer < 40)
        {
            FireEffectstent1.SetActive(true);
            if (Firetimer < 25)
            {
                FireEffectstent2.SetActive(true);
                if (Firetimer < 2)
                {
                    // Renderer and both colliders are switched off.
                    shelterRenderer.enabled = false;
                    shelterMeshCollider.enabled = false;
                    shelterBoxCollider.enabled = false;
                    cover.SetActive(false);
                    Ashpile.SetActive(true);
                    Burntpole1.SetActive(true);
                    Burntpole2.SetActive(true);
                    Burntpole3.SetActive(true);
                    FireEffectstent.SetActive(false);
                    FireEffectstent1.SetActive(false);
                    FireEffectstent2.SetActive(false);
                    StartCoroutine(endfire());
                }

            }
        }

    }
    IEnumerator endfire()
    {

        yield return new WaitForSeconds(30);
        Destroy(gameObject);

    }
}
