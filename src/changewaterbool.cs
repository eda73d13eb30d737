/*
 * On Start, clears bottleInWater on the canvas CookingSmeltingInfo by calling whatever.
 */
using UnityEngine;

public class changewaterbool : MonoBehaviour
{
	GameObject GameCanvas;
	// Use this for initialization
	void Start ()
	{
		GameCanvas = GameObject.FindWithTag ("GameCanvas");
		GameCanvas.GetComponent<CookingSmeltingInfo> ().whatever ();
	}
}
