using UnityEngine;
using System.Collections;
using ControlFreak2;

/// <summary>
/// Casts the rope hook with the F key or through setHook, hiding the button and arm while the hook
/// flies.
/// </summary>
public class RopeHookController : MonoBehaviour {

	public GameObject player;
	public GameObject RopeHookArm;
	public GameObject RopeHookbtn;
	public GameObject GrabHook;
	public GameObject GrabHookTrigger;
	public Animation anim;
	IEnumerator hooking;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (CF2Input.GetKeyDown(KeyCode.F))
		{
			setHook();
			
		}
	}

	public void setHook(){

		// A new cast replaces one still in flight, so only the newest restores the arm and button.
		if (hooking != null)
			StopCoroutine (hooking);
		hooking = LetsHook ();
		StartCoroutine (hooking);
	}

	IEnumerator LetsHook ()
	{
		RopeHookbtn.SetActive(false);
		// After 0.5 s the arm is hidden and the grab trigger enabled; the hook plays at half
		// speed, and everything is restored 1 s later.
		RopeHookArm.GetComponent<Animation>().Play("CastFishingLine");
		yield return new WaitForSeconds(0.5f);
		RopeHookArm.SetActive(false);
		GrabHookTrigger.SetActive(true);
		// anim must hold a "RopeHook" clip or this indexer returns null; only its speed is changed
		// here, while the clip is played on GrabHook.
		anim["RopeHook"].speed = 0.5f;
		GrabHook.GetComponent<Animation>().Play("RopeHook");
		yield return new WaitForSeconds(1f);
		RopeHookArm.SetActive(true);
		GrabHookTrigger.SetActive(false);
		RopeHookbtn.SetActive(true);

		StopCoroutine(LetsHook());
	}

	public void OpenRopeHook(){
		RopeHookArm.SetActive(true);
		RopeHookbtn.SetActive(true);
	}

	public void CloseRopeHook(){
		RopeHookArm.SetActive(false);
		RopeHookbtn.SetActive(false);
	}
}
