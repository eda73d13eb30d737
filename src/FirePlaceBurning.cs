/*
 * Runs a fireplace that burns one unit of inventory item 14 for FireWoodLitTime seconds and then
 * drops a Charcoal copy at spawncharcpos. givewood takes one item 14 from the inventory, if there
 * is one, and marks the fire as having wood. Update then shows the flames and counts down. At zero
 * it puts the fire out, resets the time to 500 and calls spawn. While a PPLAYER-tagged collider
 * stays in the trigger, it sees the add-wood button when the fire is out, or has AtFire called
 * when the fire is lit. Leaving calls NotAtFire and hides both button objects.
 */
using UnityEngine;
using UnityEngine.UI;
using ControlFreak2;

public class FirePlaceBurning : MonoBehaviour
{
    public string ShowInfo;
    public string Hidenfo;
    public GameObject AdvancedPlayerMobile;
    GameObject GameCanvas;
    GameObject UltimateInventoryPro;
    public bool FirePlaceLit;
    public float FireWoodLitTime = 500f;
    public bool FireHasWood;
    public GameObject Flames;
    public bool dospawn;
    public GameObject spawncharcpos;
    public GameObject Charcoal;
    public GameObject AddWoodButton;
    public GameObject DontHaveWood;


    // Use this for initialization
    void Start()
    {
        GameCanvas = GameObject.FindWithTag("GameCanvas");
        AdvancedPlayerMobile = GameObject.Find("AdvancedPlayerMobile");
        UltimateInventoryPro = GameObject.FindWithTag("UltimateInv");
    }

    // Update is called once per frame
    void Update()
    {
        if (FireHasWood)
        {
            Flames.SetActive(true);
            FirePlaceLit = true;
            FireWoodLitTime -= Time.deltaTime;
            dospawn = false;
        }

        // Burning sets dospawn to false and spawn sets it to true, so one burn gives one charcoal.
        // Resetting the time to 500 here means the next piece of wood starts from the full time.
        if ((FireWoodLitTime <= 0) && dospawn == false)
        {
            FireHasWood = false;
            Flames.SetActive(false);
            FirePlaceLit = false;
            FireWoodLitTime = 500;
            spawn();
        }
    }

    public void spawn()
    {
        Instantiate(Charcoal, spawncharcpos.transform.position, spawncharcpos.transform.rotation);
        dospawn = true;
    }

    public void givewood()
    {
        if (UltimateInventoryPro.GetComponent<UI_Inventory>().CountItem(14) >= 1)
        {
            UltimateInventoryPro.GetComponent<UI_Inventory>().DecreaseItem(14, 1);
            UltimateInventoryPro.GetComponent<UI_Inventory>().UpdateInventoryUI();
            FireHasWood = true;
            AddWoodButton.SetActive(false);
        }
        else
        {
            DontHaveWood.SetActive(true);
            AddWoodButton.SetActive(false);
        }
    }

    private void OnTriggerStay(Collider other)
    {
        // The add-wood button stays hidden while the no-wood object is showing. After a failed
        // givewood, it only returns once the player leaves and comes back.
        if (other.tag == "PPLAYER" && FirePlaceLit == false && DontHaveWood.activeSelf == false)
        {
            AddWoodButton.SetActive(true);
        }
        if (other.tag == "PPLAYER" && FirePlaceLit == true)
        {
            AdvancedPlayerMobile.GetComponent<PlayerVitalsExample>().AtFire();

        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "PPLAYER")
        {
            AdvancedPlayerMobile.GetComponent<PlayerVitalsExample>().NotAtFire();
            AddWoodButton.SetActive(false);
            DontHaveWood.SetActive(false);
        }

    }
}
