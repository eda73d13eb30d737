/*
 * At start, deactivates the object tagged EmeraldAi and shows an interstitial ad unless the saved
 * NOADS preference equals 1. Later, whenever DeadMan is true, Update starts DisableStuff.
 * DisableStuff waits five seconds, deactivates each object in stufftodisable and sets DeadMan back
 * to false.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ControlFreak2;
using AppAdvisory.Ads;

public class DisableObjectsOnStart : MonoBehaviour
{
    public GameObject[] stufftodisable;
    public bool DeadMan;
    public int NOADS;
    // Use this for initialization
    void Start()
    {
        GameObject.FindWithTag("EmeraldAi").SetActive(false);
        NOADS = PlayerPrefs.GetInt("NOADS");

        if (NOADS == 1)
        {
        }
        else
        {
            AdsManager.instance.ShowInterstitial();
        }
    }


    IEnumerator DisableStuff()
    {
        yield return new WaitForSeconds(5);
        foreach (GameObject deactivatables in stufftodisable)
        {
            deactivatables.SetActive(false);
            DeadMan = false;
            StopCoroutine(DisableStuff());
        }
    }
    void Update()
    {
        if (DeadMan == true)
        {
            StartCoroutine(DisableStuff());
        }
    }
}
