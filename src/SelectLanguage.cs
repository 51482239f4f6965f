/*
 * Button handlers that store a language code in the static Introduction.ISO639_2 field and then
 * load Level01, where later scripts can read it.
 */
using UnityEngine;

public class SelectLanguage : MonoBehaviour {
	//==================================================================================================
	/*
	*	Portuguese
	*/
	//==================================================================================================
	public void Portuguese(){
		// The code is set before loading so it is already in place when Level01 starts.
		Introduction.ISO639_2 = "pt";
		Application.LoadLevel("Level01");
	}
	//==================================================================================================
	/*
	*	English
	*/
	//==================================================================================================
	public void English(){
		Introduction.ISO639_2 = "en";
		Application.LoadLevel("Level01");
	}
}
