/*
 * Plays Waterobj's audio only while a PPLAYER-tagged collider is inside the trigger; Start stops
 * it unless insidetrigger was already true, for example when set in the Inspector.
 */
using UnityEngine;

public class WaterSoundTrigger : MonoBehaviour
{
	public GameObject Waterobj;
	public bool insidetrigger;
	// Use this for initialization
	void Start ()
	{
		if (!insidetrigger == true) {
			Waterobj.GetComponent<AudioSource> ().Stop ();
		}
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "PPLAYER") {
			insidetrigger = true;
			Waterobj.GetComponent<AudioSource>().Play();
		}
	}
	void OnTriggerExit (Collider other)
	{
		if (other.tag == "PPLAYER") {
			insidetrigger = false;
			Waterobj.GetComponent<AudioSource>().Stop();
		}
	}
}
