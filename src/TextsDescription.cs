/*
 * Fills a UI Text with a Portuguese or English description chosen by two keys: the Platform value
 * set on the component and the static language code Introduction.ISO639_2. Start runs once and
 * picks one of six methods by the Platform value. That method writes the string matching "pt" or
 * "en" into textDescription. Any other language code matches no case, so the text keeps whatever
 * it held before. textDescription must be assigned, or setting its text throws.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextsDescription : MonoBehaviour
{

//PEGANDO O TEXTO DOS ÍCONES
public Text textDescription;

/// <summary>
/// Each value maps to one public method of the same name in Start, so adding a value needs a
/// matching case there too.
/// </summary>
public enum Platform{GameAllan,GameSteve,News,ContactText1,ContactText2,GameSantas};

// Set what platform
public Platform game;

	/// <summary>
	/// The language code is read only here, so a change to Introduction.ISO639_2 after Start does
	/// not refresh the text unless one of the public methods is called again.
	/// </summary>
	void Start(){
	switch (game) {
		case Platform.GameAllan:
			GameAllan ();
			break;
		case Platform.GameSteve:
			GameSteve ();
			break;
		case Platform.News:
			News ();
			break;
		case Platform.ContactText1:
			ContactText1 ();
			break;
		case Platform.ContactText2:
			ContactText2 ();
			break;
		case Platform.GameSantas:
			GameSantas ();
			break;
		}
	}
public void GameAllan(){
switch (Introduction.ISO639_2) { 
		case "pt":
		textDescription.text = "Reviva os antigos tempos do arcade com o bom e velho pong. Conheça o jogo que foi um dos mais importantes da história dos video-games. Teste suas habilidades e ganhe quantos pontos puder!";
			break;
		
		case "en":
		textDescription.text = "Revive the days of arcade with good old Pong. Meet the game that was one of the most importants in the history of video games. Test your skills and earn as many points as you can!";
			break;
		}	
}
public void GameSteve(){
	switch (Introduction.ISO639_2) { 
		case "pt":
		textDescription.text = "Reviva os antigos tempos do arcade. Agora você pode jogar um dos mais nostálgicos e divertidos jogos de todos os tempos. Seja rápido e não perca a bola, destrua todos os blocos que conseguir usando os itens que aparecerem na tela.";
			break;
		
		case "en":
		textDescription.text = "Revive the old arcade times. Now you can play one of the most nostalgic and fun games of all time. Be fast and don't lose the ball, destroy all blocks you can, using the items on the screen.";
			break;
		}	
}
public void GameSantas(){
	switch (Introduction.ISO639_2) { 
		case "pt":
		textDescription.text = "Neste natal o Papai Noel resolveu tirar férias e sobrou para os pinguins organizarem a fábrica de brinquedos!";
			break;
		
		case "en":
		textDescription.text = "In this Christmas, Santa Claus decided to take a vacation and left the penguins organize the toy factor!";
			break;
		}	
}
public void News(){
	switch (Introduction.ISO639_2) { 
		case "pt":
		textDescription.text = "Em Breve!";
			break;
		
		case "en":
		textDescription.text = "Coming Soon!";
			break;
		}	
}
public void ContactText1(){
	switch (Introduction.ISO639_2) { 
		case "pt":
		textDescription.text = "Contato";
			break;
		
		case "en":
		textDescription.text = "Contact";
			break;
		}	
}
public void ContactText2(){
	switch (Introduction.ISO639_2) { 
		case "pt":
		// The \n breaks the message onto a new line inside the Text component.
		textDescription.text = "Olá, você deseja entrar em contato conosco? Mandar uma ideia? Sugestão? Crítica? Então não espere mais e mande um e-mail para nós:  hello@mail.example \n Esperamos a sua mensagem!";
			break;
		
		case "en":
		textDescription.text = "Hello, do you want to contact us? Send an idea? A suggestion? A review? So don't wait any longer and send us an email: hello@mail.example \n We are waiting your message!";
			break;
		}	
}
}
