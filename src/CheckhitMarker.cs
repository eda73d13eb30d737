using UnityEngine;

/// <summary>
/// Hides the hit marker image 0.5 seconds after it becomes active, then resets the timer for the
/// next hit.
/// </summary>
public class CheckhitMarker : MonoBehaviour
{
	
	public GameObject hitMarker;
	public bool gothit;
	public float timeLeft = 0.5f;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// IsActive is false once the image is disabled, so the countdown only runs while the
		// marker is showing.
		if (hitMarker.GetComponent<UnityEngine.UI.RawImage> ().IsActive ()) {
			timeLeft -= Time.deltaTime;
			if (timeLeft < 0) {
				hitMarker.GetComponent<UnityEngine.UI.RawImage> ().enabled = false; 
				timeLeft = 0.5f;
			}
		}
	}
}
