using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Player messages by the minimap, on the MiniMapCircle object.
/// </summary>
public class PlayerMsgManager : MonoBehaviour {

	public Text PlayerMsg;

	public void ateapple () {
		PlayerMsg.text = "You ate an apple, + 5 Health";
	}
}
