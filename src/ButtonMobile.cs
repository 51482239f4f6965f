using UnityEngine;

/// <summary>
/// On the on-screen buttons for phones. The statics are what the buttons tell Player; the public
/// methods are called by the buttons' press and release events.
/// </summary>
public class ButtonMobile : MonoBehaviour {

	//==================================================================================
	//	Run: -1 left, 0 stopped, 1 right
	//==================================================================================
	public static float horizontal;

	//==================================================================================
	//	Jump while pressed
	//==================================================================================
	public static bool jump;

	//==================================================================================
	//	Requests: Player puts the buttons on their spots, stop the run on a platform,
	//	lift the easter egg freeze after GameScene loads
	//==================================================================================
	public static bool enableButtons, desableRunInPlataform, resetButtons;

	//==================================================================================================
	/*
	*	Buttons left and right
	*/
	//==================================================================================================
	public void Left(){
		horizontal = -1;
		Player.animationMobile = true;
	}

	public void Right(){
		horizontal = 1;
		Player.animationMobile = true;
	}

	public void StopRun(){
		horizontal = 0;
		Player.animationMobile = false;
	}

	//==================================================================================================
	/*
	*	Button jump
	*/
	//==================================================================================================
	public void Jump(){
		jump = true;
	}

	public void StopJump(){
		jump = false;
	}

	//==================================================================================================
	/*
	*	Back button of the panels
	*/
	//==================================================================================================
	public void EnableButtons(){
		enableButtons = true;
	}

	//==================================================================================================
	/*
	*	Update
	*/
	//==================================================================================================
	void Update () {
		// Set by Player on a section platform: the run stops there.
		if(desableRunInPlataform){
			StopRun();
			desableRunInPlataform = false;
		}

		// Set by the easter egg's exit before GameScene loads.
		if(resetButtons){
			resetButtons = false;
			Player.stopAnimationEasterEgg = true;
			Player.desableKeyboard = false;
			enableButtons = true;
		}
	}
}
