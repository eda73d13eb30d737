/*
 * Lets the player eat berries from a bush while standing in this trigger. Entering shows a prompt
 * in the canvas's MsgText. Each press of eatberrykey while inside adds one to the bush's BerrysAte
 * count and calls eatberrys(1) on the player's vitals. Leaving clears the prompt.
 */
using UnityEngine;
using ControlFreak2;

public class EatBerryTrigger : MonoBehaviour
{
    public bool insideTrigger;
    GameObject player;
    GameObject GameCanvas;
    public GameObject BerryBush;
    public KeyCode eatberrykey = KeyCode.E;
    // Use this for initialization
    void Start()
    {
        player = GameObject.FindWithTag("Player");
        GameCanvas = GameObject.FindWithTag("GameCanvas");
        
    }

    // Update is called once per frame
    void Update()
    {
        if (insideTrigger == true)
        {
            if (CF2Input.GetKeyDown(eatberrykey))
            {
                BerryBush.GetComponent<BerryBushTrigger>().BerrysAte = BerryBush.GetComponent<BerryBushTrigger>().BerrysAte + 1;
                player.GetComponent<PlayerVitalsExample>().eatberrys(1);

            }
            if (insideTrigger == false)
            {
                GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = string.Empty;

            }
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {

            // Writes MsgText directly and starts no clear timer. The prompt stays until exit
            // empties it, or until a running message timer clears the panel first.
            GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = "Press Hand Button To Eat Berrys";
            insideTrigger = true;

        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            insideTrigger = false;
            GameCanvas.GetComponent<CraftingAndHealthMsgs>().MsgText.text = string.Empty;

        }
    }
}
