/*
 * Moves the object along its own x axis at speed units per second. Right wins if both flags are
 * set.
 */
using UnityEngine;

public class MoveItem : MonoBehaviour {

	public bool right;
	public bool left;
	public float speed = 2.0f;

	void Start(){

		
	}

	void Update(){
	
		if (right){
			transform.Translate(Vector2.right * speed * Time.deltaTime);
		}
		else if (left){
			transform.Translate(Vector2.left * speed * Time.deltaTime);
		}

		
	}

}
