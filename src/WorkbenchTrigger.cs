/*
 * Sets AtWorkbench on the canvas CookingSmeltingInfo to true when a PPLAYER-tagged collider enters
 * and to false when it leaves; IsPlayerAtWorkbench reads that flag every frame.
 */
using UnityEngine;

public class WorkbenchTrigger: MonoBehaviour
{
	
	bool insideTrigger;
	GameObject GameCanvas;

	// Use this for initialization
	void Start ()
	{
		GameCanvas = GameObject.FindWithTag ("GameCanvas");
	}
	
	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "PPLAYER") {
			insideTrigger = true;
			GameCanvas.GetComponent<CookingSmeltingInfo>().AtWorkbench = true;
		}
	}
	void OnTriggerExit (Collider other)
	{
		if (other.tag == "PPLAYER") {
			insideTrigger = false;
			GameCanvas.GetComponent<CookingSmeltingInfo>().AtWorkbench = false;
		}
	}
}
