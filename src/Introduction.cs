using UnityEngine;

/// <summary>
/// Holds the language chosen in the menu, so that the texts of the level can read it.
/// </summary>
public class Introduction : MonoBehaviour {

	//==================================================================================
	//	Language code: "pt" or "en", set by SelectLanguage; null until one is chosen
	//==================================================================================
	public static string ISO639_2;
}
