using UnityEngine;

/// <summary>
/// On the camera: keeps it on the player's x, plus the offset that Player adds on the section
/// platforms and the easter egg. Y and z stay as they are.
/// </summary>
public class CameraFollow : MonoBehaviour {

	//==================================================================================
	//	Player followed
	//==================================================================================
	public Transform player;

	//==================================================================================
	//	Offset of the camera, added and subtracted by Player (cameraAdjustment)
	//==================================================================================
	public static float initialPositionXCamera;

	//==================================================================================================
	/*
	*	LateUpdate: after the player has moved in Update
	*/
	//==================================================================================================
	void LateUpdate () {
		transform.position = new Vector3(player.position.x + initialPositionXCamera, transform.position.y, transform.position.z);
	}
}
