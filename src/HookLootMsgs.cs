/*
 * Shows a pop-up for an item by activating its message object and playing its MessageSlideIn clip,
 * then hides it again on a timer. Thirteen resource messages share one timer, StopMsgs, which
 * clears the interaction text, plays Messsageslideout on all thirteen after 3 seconds and
 * deactivates them 2 seconds later. Each of the other eleven messages has its own coroutine that
 * slides out and deactivates only that message, after 3 and then 4 more seconds. Start must run
 * before any of the thirteen shared-timer messages is shown, because StopMsgs writes to the text
 * that Start looks up.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class HookLootMsgs : MonoBehaviour {

	/// <summary>
	/// The thirteen fields from here through animalfatmsg are all touched by StopMsgs on every run.
	/// Each must therefore be assigned and carry an Animation component, even if only one of them
	/// is ever shown.
	/// </summary>
	public GameObject planksmsg;
	public GameObject logsmsg;
	public GameObject bottlesmsg;
	public GameObject metalsmsg;
	public GameObject applesmsg;
	public GameObject bannanamsg;
	public GameObject fuelsmsg;
	public GameObject glassbottlesmsg;
	public GameObject barrelmsg;
	public GameObject leafmsg;
	public GameObject bamboomsg;
	public GameObject clothmsg;
	public GameObject animalfatmsg;
	/// <summary>
	/// The eleven fields from here through ammocratemsg each have their own hiding coroutine, so
	/// showing one of them never hides another message.
	/// </summary>
	public GameObject treasurechestmsg;
	public GameObject coinpotmsg;
	public GameObject shotgunmsg;
	public GameObject assaultriflemsg;
	public GameObject smgmsg;
	public GameObject crossbowmsg;
	public GameObject c4cratemsg;
	public GameObject grenadecratemsg;
	public GameObject bottlebombcratemsg;
	public GameObject medicalcratemsg;
	public GameObject ammocratemsg;

	/// <summary>
	/// The interaction text line found by name in Start; only StopMsgs writes to it.
	/// </summary>
	Text msgText;
	/// <summary>
	/// The value StopMsgs writes into msgText; it is empty unless set in the Inspector.
	/// </summary>
	public string noname = string.Empty;
	// Use this for initialization
	void Start () {

		// The lookup is by object name, so a scene without an active object named MsgTextInteract
		// that has a Text component makes this line throw.
		msgText = GameObject.Find("MsgTextInteract").GetComponent<Text>();
	
	}


	/// <summary>
	/// The object is activated before its clip is played, so the slide-in runs on a visible
	/// message. Every show method for the thirteen resources follows this same pattern.
	/// </summary>
	public void Showplanksmsg(){

		planksmsg.SetActive(true);
		planksmsg.GetComponent<Animation>().Play("MessageSlideIn");
		// Each call starts a separate StopMsgs run. For example, showing planks at 0 s and logs at
		// 1 s gives two runs. The first run slides out and hides both messages at 3 s and 5 s, so
		// logs stays up for only 4 s.
		StartCoroutine(StopMsgs());

	}

	public void Showlogsmsg(){
		
		logsmsg.SetActive(true);
		logsmsg.GetComponent<Animation>().Play("MessageSlideIn");
		StartCoroutine(StopMsgs());
		
	}

	public void Showbottlesmsg(){
		
		bottlesmsg.SetActive(true);
		bottlesmsg.GetComponent<Animation>().Play("MessageSlideIn");
		StartCoroutine(StopMsgs());
		
	}

	public void Showmetalsmsg(){
		
		metalsmsg.SetActive(true);
		metalsmsg.GetComponent<Animation>().Play("MessageSlideIn");
		StartCoroutine(StopMsgs());
		
	}

	public void Showapplesmsg(){
		
		applesmsg.SetActive(true);
		applesmsg.GetComponent<Animation>().Play("MessageSlideIn");
		StartCoroutine(StopMsgs());
		
	}

	public void Showbannanamsg(){
		
		bannanamsg.SetActive(true);
		bannanamsg.GetComponent<Animation>().Play("MessageSlideIn");
		StartCoroutine(StopMsgs());
		
	}

	public void Showfuelsmsg(){
		
		fuelsmsg.SetActive(true);
		fuelsmsg.GetComponent<Animation>().Play("MessageSlideIn");
		StartCoroutine(StopMsgs());
		
	}

	public void Showglassbottlesmsg(){
		
		glassbottlesmsg.SetActive(true);
		glassbottlesmsg.GetComponent<Animation>().Play("MessageSlideIn");
		StartCoroutine(StopMsgs());
		
	}

	public void Showbarrelmsg(){
		
		barrelmsg.SetActive(true);
		barrelmsg.GetComponent<Animation>().Play("MessageSlideIn");
		StartCoroutine(StopMsgs());
		
	}

	public void Showleafmsg(){
		
		leafmsg.SetActive(true);
		leafmsg.GetComponent<Animation>().Play("MessageSlideIn");
		StartCoroutine(StopMsgs());
		
	}

	public void Showbamboomsg(){
		
		bamboomsg.SetActive(true);
		bamboomsg.GetComponent<Animation>().Play("MessageSlideIn");
		StartCoroutine(StopMsgs());
		
	}

	public void Showclothmsg(){
		
		clothmsg.SetActive(true);
		clothmsg.GetComponent<Animation>().Play("MessageSlideIn");
		StartCoroutine(StopMsgs());
		
	}

	public void Showanimalfatmsg(){
		
		animalfatmsg.SetActive(true);
		animalfatmsg.GetComponent<Animation>().Play("MessageSlideIn");
		StartCoroutine(StopMsgs());
		
	}

	/// <summary>
	/// The shared timer works in three steps: it clears the text at once, slides all thirteen
	/// resource messages out at 3 s, and deactivates them at 5 s, whichever one was actually shown.
	/// </summary>
	IEnumerator StopMsgs () {
		msgText.text = noname;
		yield return new WaitForSeconds(3);
		// Messsageslideout is played on every one of the thirteen objects, not just the one that
		// was shown, so each object's Animation needs a clip by exactly that name.
		planksmsg.GetComponent<Animation>().Play("Messsageslideout");
		logsmsg.GetComponent<Animation>().Play("Messsageslideout");
		bottlesmsg.GetComponent<Animation>().Play("Messsageslideout");
		metalsmsg.GetComponent<Animation>().Play("Messsageslideout");
		applesmsg.GetComponent<Animation>().Play("Messsageslideout");
		bannanamsg.GetComponent<Animation>().Play("Messsageslideout");
		fuelsmsg.GetComponent<Animation>().Play("Messsageslideout");
		glassbottlesmsg.GetComponent<Animation>().Play("Messsageslideout");
		barrelmsg.GetComponent<Animation>().Play("Messsageslideout");
		leafmsg.GetComponent<Animation>().Play("Messsageslideout");
		clothmsg.GetComponent<Animation>().Play("Messsageslideout");
		animalfatmsg.GetComponent<Animation>().Play("Messsageslideout");
		bamboomsg.GetComponent<Animation>().Play("Messsageslideout");
		// The 2-second pause gives the slide-out time to play before the objects are deactivated.
		yield return new WaitForSeconds(2);
		planksmsg.SetActive(false);
		logsmsg.SetActive(false);
		bottlesmsg.SetActive(false);
		metalsmsg.SetActive(false);
		applesmsg.SetActive(false);
		bannanamsg.SetActive(false);
		fuelsmsg.SetActive(false);
		glassbottlesmsg.SetActive(false);
		barrelmsg.SetActive(false);
		leafmsg.SetActive(false);
		clothmsg.SetActive(false);
		animalfatmsg.SetActive(false);
		bamboomsg.SetActive(false);
		StopCoroutine(StopMsgs());

	}

	/// <summary>
	/// Unlike the thirteen resource messages, this one uses its own coroutine. It does not clear
	/// msgText, and it does not hide any other message.
	/// </summary>
	public void Showtreasurechestmsg(){
		
		treasurechestmsg.SetActive(true);
		treasurechestmsg.GetComponent<Animation>().Play("MessageSlideIn");
		StartCoroutine(StopMsgsTreasure());
		
	}

	public void Showcoinpotmsg(){
		
		coinpotmsg.SetActive(true);
		coinpotmsg.GetComponent<Animation>().Play("MessageSlideIn");
		StartCoroutine(StopMsgsCoinpot());
		
	}

	public void Showshotgunmsg(){
		
		shotgunmsg.SetActive(true);
		shotgunmsg.GetComponent<Animation>().Play("MessageSlideIn");
		StartCoroutine(StopMsgsShotgun());
		
	}

	public void Showassaultriflemsg(){
		
		assaultriflemsg.SetActive(true);
		assaultriflemsg.GetComponent<Animation>().Play("MessageSlideIn");
		StartCoroutine(StopMsgsassaultrifle());
		
	}

	public void Showsmgmsg(){
		
		smgmsg.SetActive(true);
		smgmsg.GetComponent<Animation>().Play("MessageSlideIn");
		StartCoroutine(StopMsgsmg());
		
	}

	public void Showcrossbowmsg(){
		
		crossbowmsg.SetActive(true);
		crossbowmsg.GetComponent<Animation>().Play("MessageSlideIn");
		StartCoroutine(StopMsgcrossbow());
		
	}


	/// <summary>
	/// The crate messages follow the same pattern, and each is paired with its own hiding
	/// coroutine.
	/// </summary>
	public void Showc4cratemsg(){
		
		c4cratemsg.SetActive(true);
		c4cratemsg.GetComponent<Animation>().Play("MessageSlideIn");
		StartCoroutine(StopMsgc4crate());
		
	}

	public void Showgrenadecratemsg(){
		
		grenadecratemsg.SetActive(true);
		grenadecratemsg.GetComponent<Animation>().Play("MessageSlideIn");
		StartCoroutine(StopMsggrenade());
		
	}

	public void Showbottlebombcratemsg(){
		
		bottlebombcratemsg.SetActive(true);
		bottlebombcratemsg.GetComponent<Animation>().Play("MessageSlideIn");
		StartCoroutine(StopMsgbottlebomb());
		
	}

	public void Showmedicalcratemsg(){
		
		medicalcratemsg.SetActive(true);
		medicalcratemsg.GetComponent<Animation>().Play("MessageSlideIn");
		StartCoroutine(StopMsgmedical());
		
	}

	public void Showammocratemsg(){
		
		ammocratemsg.SetActive(true);
		ammocratemsg.GetComponent<Animation>().Play("MessageSlideIn");
		StartCoroutine(StopMsgammo());
		
	}


	/// <summary>
	/// The per-message timer slides the message out at 3 s and deactivates it at 7 s. This gives a
	/// longer slide-out window than the 2 s used by StopMsgs.
	/// </summary>
	IEnumerator StopMsgsTreasure () {
		yield return new WaitForSeconds(3);
		treasurechestmsg.GetComponent<Animation>().Play("Messsageslideout");
		// The 4-second pause lets Messsageslideout finish before the object is hidden.
		yield return new WaitForSeconds(4);
		treasurechestmsg.SetActive(false);
		StopCoroutine(StopMsgsTreasure());
		
	}

	IEnumerator StopMsgsCoinpot () {
		yield return new WaitForSeconds(3);
		coinpotmsg.GetComponent<Animation>().Play("Messsageslideout");
		yield return new WaitForSeconds(4);
		coinpotmsg.SetActive(false);
		StopCoroutine(StopMsgsCoinpot());
		
	}

	IEnumerator StopMsgsShotgun () {
		yield return new WaitForSeconds(3);
		shotgunmsg.GetComponent<Animation>().Play("Messsageslideout");
		yield return new WaitForSeconds(4);
		shotgunmsg.SetActive(false);
		StopCoroutine(StopMsgsShotgun());
		
	}

	IEnumerator StopMsgsassaultrifle () {
		yield return new WaitForSeconds(3);
		assaultriflemsg.GetComponent<Animation>().Play("Messsageslideout");
		yield return new WaitForSeconds(4);
		assaultriflemsg.SetActive(false);
		StopCoroutine(StopMsgsassaultrifle());
		
	}

	IEnumerator StopMsgsmg () {
		yield return new WaitForSeconds(3);
		smgmsg.GetComponent<Animation>().Play("Messsageslideout");
		yield return new WaitForSeconds(4);
		smgmsg.SetActive(false);
		StopCoroutine(StopMsgsmg());
		
	}

	IEnumerator StopMsgcrossbow () {
		yield return new WaitForSeconds(3);
		crossbowmsg.GetComponent<Animation>().Play("Messsageslideout");
		yield return new WaitForSeconds(4);
		crossbowmsg.SetActive(false);
		StopCoroutine(StopMsgcrossbow());
		
	}

	IEnumerator StopMsgc4crate () {
		yield return new WaitForSeconds(3);
		c4cratemsg.GetComponent<Animation>().Play("Messsageslideout");
		yield return new WaitForSeconds(4);
		c4cratemsg.SetActive(false);
		StopCoroutine(StopMsgc4crate());
		
	}

	IEnumerator StopMsggrenade () {
		yield return new WaitForSeconds(3);
		grenadecratemsg.GetComponent<Animation>().Play("Messsageslideout");
		yield return new WaitForSeconds(4);
		grenadecratemsg.SetActive(false);
		StopCoroutine(StopMsggrenade());
		
	}

	IEnumerator StopMsgbottlebomb () {
		yield return new WaitForSeconds(3);
		bottlebombcratemsg.GetComponent<Animation>().Play("Messsageslideout");
		yield return new WaitForSeconds(4);
		bottlebombcratemsg.SetActive(false);
		StopCoroutine(StopMsgbottlebomb());
		
	}

	IEnumerator StopMsgmedical () {
		yield return new WaitForSeconds(3);
		medicalcratemsg.GetComponent<Animation>().Play("Messsageslideout");
		yield return new WaitForSeconds(4);
		medicalcratemsg.SetActive(false);
		StopCoroutine(StopMsgmedical());
		
	}

	/// <summary>
	/// This is the last per-message timer, with the same 3 s and 4 s timing as the others.
	/// </summary>
	IEnumerator StopMsgammo () {
		yield return new WaitForSeconds(3);
		ammocratemsg.GetComponent<Animation>().Play("Messsageslideout");
		yield return new WaitForSeconds(4);
		ammocratemsg.SetActive(false);
		StopCoroutine(StopMsgammo());
		
	}



}
