/*
 * Gives each test class short ways to the current player and a Start that resets the shared
 * statics and then builds the scene through Game.Setup and Game.Do, as the program does.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts as the start program does, from the statics' first values.
public abstract class Fresh {
	protected static Player player { get { return Game.player; } }
	protected static Animator animator { get { return Game.player.GetComponent<Animator>(); } }
	protected static float x { get { return Game.player.transform.position.x; } }

	/// <summary>
	/// With a null language the menu stays loaded and no frame runs.
	/// </summary>
	protected static void Start(bool mobile, string language) {
		Introduction.ISO639_2 = null;
		Player.idle = Player.stopAnimationEasterEgg = true;
		Player.animationMobile = Player.desableKeyboard = Player.activeButtonsPlataformGame = false;
		CameraFollow.initialPositionXCamera = 0;
		ButtonMobile.horizontal = 0;
		ButtonMobile.jump = ButtonMobile.enableButtons = ButtonMobile.desableRunInPlataform = ButtonMobile.resetButtons = false;
		Game.Setup(mobile);
		if (language != null) {
			Game.Do(language);
			// The language loads Level01, and this frame runs Start on the new objects.
			Game.Do("frames 1");
		}
	}

	/// <summary>
	/// y 0 leaves the player standing on the ground; its velocity is left as it was.
	/// </summary>
	protected static void Teleport(float to) { player.transform.position = new Vector3(to, 0, 0); }
}
