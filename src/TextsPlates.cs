/*
 * Sets the captions of five 3D text plates to Portuguese or English once, in Start, from the
 * static code Introduction.ISO639_2.
 */
using UnityEngine;

public class TextsPlates : MonoBehaviour {

public TextMesh contactPlaca;
public TextMesh gamePlaca;
public TextMesh teamPlaca;
public TextMesh studioPlaca;
public TextMesh newsPlaca;

	/// <summary>
	/// Each plate has its own switch on the same code. With a code other than "pt" or "en", every
	/// plate keeps its existing text. Each TextMesh field must be assigned, or setting its text
	/// throws.
	/// </summary>
	void Start () {
		switch (Introduction.ISO639_2) { 
		case "pt":
			contactPlaca.text = "Contato";
			break;
		
		case "en":
			contactPlaca.text = "Contact";
			break;
		}
		
		switch (Introduction.ISO639_2) { 
		case "pt":
			gamePlaca.text = "Jogos";
			break;
		
		case "en":
			gamePlaca.text = "Games";
			break;
		}
		
		switch (Introduction.ISO639_2) { 
		case "pt":
			teamPlaca.text = "Equipe";
			break;
		
		case "en":
			teamPlaca.text = "Team";
			break;
		}
		
		switch (Introduction.ISO639_2) { 
		case "pt":
			studioPlaca.text = "Empresa";
			break;
		
		case "en":
			studioPlaca.text = "Studio";
			break;
		}
		
		switch (Introduction.ISO639_2) { 
		case "pt":
			newsPlaca.text = "Notícias";
			break;
		
		case "en":
			newsPlaca.text = "News";
			break;
		}
	}
}
