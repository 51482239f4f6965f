/*
 * Checks the touch buttons through Game.Do on the mobile build: they show only there, touch moves
 * the player even with the keyboard off, and a section platform or the easter egg sends them off
 * screen until Back or GameScene puts them back.
 */
using UnityEngine;
using Xunit;

public class ButtonMobileTests : Fresh {
	static void AssertButtonsAt(GameObject jump, GameObject left, GameObject right) {
		Assert.Equal(jump.transform.position, player.buttonMobileJump.transform.position);
		Assert.Equal(left.transform.position, player.buttonMobileLeft.transform.position);
		Assert.Equal(right.transform.position, player.buttonMobileRight.transform.position);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void ButtonsAreShownOnlyOnMobile(bool mobile) {
		Start(mobile, "english");
		foreach (GameObject o in new[] { player.buttonMobileJump, player.buttonMobileLeft, player.buttonMobileRight, player.desableButtons }) {
			Assert.Equal(mobile, o.activeSelf);
		}
	}

	[Fact]
	public void TouchRunsAndJumpsAndStillMovesWithTheKeyboardDisabled() {
		Start(true, "english");
		Game.Do("touch right 10");
		// Ten frames at 5 per second, 0.1 a frame, from 0 give 1.
		Assert.Equal(1, x, 3);
		Assert.Equal(1, animator.GetFloat("run"));
		Game.Do("frames 1");
		Assert.Equal(0, animator.GetFloat("run"));
		Game.Do("touch left 5");
		// The first left frame still steps right, to 1.1, and four more reach 0.7.
		Assert.Equal(0.7f, x, 3);
		Game.Do("touch jump 1");
		Assert.True(player.jumped);
		Game.Do("frames 60");
		Player.desableKeyboard = true;
		Game.Do("key RightArrow 10");
		Assert.Equal(0.7f, x, 3);
		Game.Do("touch right 10");
		// Facing left, the first right frame steps back to 0.6, and nine more reach 1.5.
		Assert.Equal(1.5f, x, 3);
	}

	[Fact]
	public void SectionPlatformStopsTheRunAndBackPutsTheButtonsBack() {
		Start(true, "english");
		// From 7.5 the Studio platform is entered above x 8.75, so x under 9 shows the run stopped
		// there.
		Teleport(Game.respawns[1]);
		Game.Do("touch right 25");
		Assert.True(player.imagePlataformStudio.activeSelf);
		Assert.True(x < 9);
		AssertButtonsAt(player.outsidePositionJump, player.outsidePositionLeft, player.outsidePositionRight);
		Game.Do("touch back");
		AssertButtonsAt(player.initialPositionJump, player.initialPositionLeft, player.initialPositionRight);
		Assert.True(player.hudObject.activeSelf);
	}

	[Fact]
	public void EasterEggHidesTheButtonsAndGameSceneLiftsTheFreeze() {
		Start(true, "english");
		// The sign trigger at 45 is entered above x 44.25, within 8 frames from 43.5.
		Teleport(43.5f);
		Game.Do("touch right 8");
		AssertButtonsAt(player.outsidePositionJump, player.outsidePositionLeft, player.outsidePositionRight);
		Game.Do("frames 2");
		Assert.Equal("GameScene", Application.loadedLevelName);
		Assert.True(Player.stopAnimationEasterEgg);
		Assert.False(Player.desableKeyboard);
		AssertButtonsAt(player.initialPositionJump, player.initialPositionLeft, player.initialPositionRight);
		Game.Do("touch right 10");
		// The new player starts at 0, so reaching 1 shows that the freeze is lifted.
		Assert.Equal(1, x, 3);
	}
}
