/*
 * Drives the player with keys through Game.Do and checks running, jumping, points, panels, the
 * camera, respawns and the easter egg.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : Fresh {
	[Fact]
	public void ArrowsRunAndTurnThePlayer() {
		Start(false, "english");
		Game.Do("key RightArrow 20");
		// Twenty frames of 0.1 give 2.
		Assert.Equal(2, x, 3);
		Assert.Equal(0, player.transform.eulerAngles.y);
		Assert.False(Player.idle);
		Assert.Equal(1, animator.GetFloat("run"));
		Game.Do("frames 1");
		Assert.True(Player.idle);
		Assert.Equal(0, animator.GetFloat("run"));
		// The turn comes after the Translate, so the first frame still moves one step right.
		Game.Do("key LeftArrow 10");
		// 2 plus one step right, less nine steps left, gives 1.2.
		Assert.Equal(1.2f, x, 3);
		Assert.Equal(180, player.transform.eulerAngles.y);
	}

	[Fact]
	public void SpaceJumpsOnThePressUpArrowWhileHeldAndLandingResets() {
		Start(false, "english");
		Rigidbody2D body = player.GetComponent<Rigidbody2D>();
		Game.Do("key Space 1");
		float rising = body.velocity.y;
		Assert.True(rising > 0 && player.jumped && animator.GetBool("jump"));
		Assert.Equal("Jump-final", animator.state);
		Game.Do("frames 5");
		Game.Do("key Space 1");
		// A second Space press in the air adds no more rise.
		Assert.True(body.velocity.y < rising);
		Game.Do("frames 60");
		Assert.False(player.jumped);
		Assert.True(animator.GetBool("ground"));
		Assert.Equal(0, player.transform.position.y, 3);
		// Space jumps only on its press, so by the end of 80 held frames the player has landed
		// again; held UpArrow jumps anew.
		Game.Do("key Space 80");
		Assert.False(player.jumped);
		Game.Do("key UpArrow 80");
		Assert.True(player.jumped);
	}

	[Fact]
	public void PointsLabelShowsPointsFromZeroWhenTheLevelStarts() {
		// Set before the level is built, to show that the label still starts at 0.
		Player.points = 7;
		Start(false, "english");
		Assert.Equal("0", player.playerPoints.text);
		Player.points = 3;
		Game.Do("frames 1");
		Assert.Equal("3", player.playerPoints.text);
	}

	[Fact]
	public void EachSectionPlatformOpensItsPanelAndWalkingOffUndoesIt() {
		Start(false, "english");
		GameObject[] panels = { player.imagePlataformStudio, player.imagePlataformGame, player.imagePlataformNews, player.imagePlataformTeam, player.imagePlataformContact };
		for (int i = 0; i < 5; i++) {
			Teleport(Game.respawns[i + 1]);
			Game.Do("key RightArrow 25");
			Assert.True(panels[i].activeSelf);
			Assert.False(player.hudObject.activeSelf || player.buttonAudio.activeSelf);
			// On a section platform the camera sits 6.2 right of the player.
			Assert.Equal(x + 6.2f, Game.cameraObject.transform.position.x, 3);
			// Only the Game platform, the second, sets this flag.
			Assert.Equal(i == 1, Player.activeButtonsPlataformGame);
			Game.Do("key LeftArrow 25");
			Assert.False(panels[i].activeSelf || Player.activeButtonsPlataformGame);
			Assert.True(player.hudObject.activeSelf && player.buttonAudio.activeSelf);
			Assert.Equal(x, Game.cameraObject.transform.position.x, 3);
		}
	}

	[Fact]
	public void CameraFollowsThePlayersXPlusItsOffset() {
		Start(false, "english");
		Game.Do("key RightArrow 20");
		Assert.Equal(2, Game.cameraObject.transform.position.x, 3);
		CameraFollow.initialPositionXCamera = 1.5f;
		Game.Do("key Space 1");
		Game.Do("frames 5");
		Assert.Equal(3.5f, Game.cameraObject.transform.position.x, 3);
		Assert.True(player.transform.position.y > 0);
		Assert.Equal(0, Game.cameraObject.transform.position.y);
	}

	[Fact]
	public void EachHoleRespawnsThePlayerAtItsPoint() {
		Start(false, "english");
		foreach (float respawn in Game.respawns) {
			// respawn + 5 is the middle of the hole, so the player falls into its trigger and is
			// put back at the respawn point.
			Teleport(respawn + 5);
			Game.Do("frames 20");
			Assert.Equal(respawn, x, 3);
			Assert.Equal(0, player.transform.position.y, 3);
		}
	}

	[Fact]
	public void EasterEggFreezesThePlayerThenItsExitLoadsGameScene() {
		Start(false, "english");
		Teleport(43.5f);
		Game.Do("key RightArrow 8");
		Assert.True(player.easterEgg.activeSelf);
		Assert.False(player.triggerEg.activeSelf);
		Assert.Equal("Idle", animator.state);
		Assert.Equal(0, animator.GetFloat("run"));
		Assert.Equal(6.2f, CameraFollow.initialPositionXCamera, 3);
		Player frozen = player;
		float at = x;
		Game.Do("key RightArrow 1");
		// The frozen player does not move on this frame, while its exit loads GameScene.
		Assert.Equal(at, frozen.transform.position.x);
		Assert.Equal("GameScene", Application.loadedLevelName);
		Game.Do("key RightArrow 10");
		Assert.Equal(1, x, 3);
	}
}
