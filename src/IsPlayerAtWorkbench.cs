/*
 * Each frame it reads AtWorkbench from the canvas CookingSmeltingInfo, which WorkbenchTrigger
 * sets, and shows CanCraft or CantCraft, keeping one of the two active.
 */
using UnityEngine;

public class IsPlayerAtWorkbench : MonoBehaviour
{
	GameObject GameCanvas;
	public GameObject CanCraft;
	public GameObject CantCraft;

	// Use this for initialization
	void Start ()
	{
		GameCanvas = GameObject.FindWithTag ("GameCanvas");
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (GameCanvas.GetComponent<CookingSmeltingInfo> ().AtWorkbench == true) {
			craft ();
		} else if (GameCanvas.GetComponent<CookingSmeltingInfo> ().AtWorkbench == false) {
			Stopcraft ();
		}
	}

	/// <summary>
	/// Both SetActive calls are reapplied every frame.
	/// </summary>
	public void craft ()
	{
		CanCraft.SetActive(true);
		CantCraft.SetActive(false);
	}
	public void Stopcraft ()
	{
		CanCraft.SetActive(false);
		CantCraft.SetActive(true);
	}
}
