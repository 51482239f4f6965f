/*
 * Checks that the menu choice sets the language code and loads Level01, and that the signs and
 * descriptions show texts in that language.
 */
using UnityEngine;
using Xunit;

public class LanguageTests : Fresh {
	[Theory]
	[InlineData("english", "en")]
	[InlineData("portuguese", "pt")]
	public void MenuButtonSetsTheCodeAndLoadsLevel01(string button, string code) {
		Start(false, null);
		Assert.Equal("Menu", Application.loadedLevelName);
		Game.Do(button);
		Assert.Equal(code, Introduction.ISO639_2);
		Assert.Equal("Level01", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("english", "Contact Games Team Studio News")]
	[InlineData("portuguese", "Contato Jogos Equipe Empresa Notícias")]
	public void SignsReadInTheChosenLanguage(string button, string signs) {
		Start(false, button);
		TextsPlates p = Game.plates;
		Assert.Equal(signs, string.Join(" ", p.contactPlaca.text, p.gamePlaca.text, p.teamPlaca.text, p.studioPlaca.text, p.newsPlaca.text));
	}

	[Theory]
	[InlineData("english", "Revive the days|Revive the old|Coming Soon!|Contact|Hello, do you|In this Christmas")]
	[InlineData("portuguese", "Reviva os antigos tempos do arcade com|Reviva os antigos tempos do arcade. Agora|Em Breve!|Contato|Olá, você|Neste natal")]
	[InlineData(null, "GameAllan|GameSteve|News|ContactText1|ContactText2|GameSantas")]
	public void EachDescriptionShowsItsTextInTheChosenLanguageOrKeepsItsSceneText(string button, string starts) {
		Start(false, button);
		if (button == null) {
			// With no language chosen, the level is built directly, so the descriptions keep the
			// enum names that Level gives them.
			Engine.Load("Level01");
			Game.Do("frames 1");
		}
		string[] start = starts.Split('|');
		for (int i = 0; i < 6; i++) {
			TextsDescription description = Game.descriptions[i];
			Assert.StartsWith(start[i], description.textDescription.text);
			// Under a language, each text must have been replaced.
			if (button != null) Assert.NotEqual(description.game.ToString(), description.textDescription.text);
		}
	}
}
