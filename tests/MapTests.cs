/*
 * Drives the map scene through Program commands and checks ChangeMissionScript from outside. The
 * checks cover the level it opens on, marker locks and colliders, plane moves, button sprites,
 * scene loads, wave time and analytics on pause. Each test runs the scene with its commands and
 * then reads the objects Scenes.Map built and the lines the stubs printed. "wait 0.1" gives six
 * frames, so Start and the first updates have run before anything is asserted.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The mission map. Markers Level1..Level5 lie at screen x 140, 390, 640, 890, 1140 on y
/// 560; Back is at (90, 60), StartMission at (1190, 60); (640, 460) is empty.</summary>
public class MapTests : SceneTest
{
	/// <summary>
	/// Markers are LevelsToUnlock's children in creation order, so level n is child n - 1.
	/// </summary>
	static Transform Marker(ChangeMissionScript map, int level) => map.LevelsToUnlock.transform.GetChild(level - 1);

	static string Shown(GameObject o) => o.GetComponent<SpriteRenderer>().sprite.name;

	string[] Loads() => Printed().Where(line => line.StartsWith("LoadLevel")).ToArray();

	[Fact]
	public void MapOpensOnTheHighestUnlockedLevel()
	{
		// The time scale is global and survives Reset, and a scale of 0 makes every deltaTime 0.
		// The assertion below checks that the scene puts it back to 1.
		Time.timeScale = 0;
		ChangeMissionScript map = Run<ChangeMissionScript>("map", "set levels_unlocked 3", "wait 0.1");
		Assert.Contains("Interstitial requested for ad unit " + MoPubAds._interstitialOnSelectionId, Printed());
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(3, Constants.LevelCount);
		// The plane sits over the Level3 marker at world (0, 2).
		Assert.Equal("(0.0, 2.0, -5.0)", map.PlaneSprite.transform.position.ToString());
		Assert.Equal("Preview3", Shown(map.levelImage));
		Assert.Equal("Number3", Shown(map.levelNoImage));
		for (int level = 1; level <= 15; level++)
		{
			// Child 1 is the Lock: it stays active exactly for levels above 3, and only levels 1
			// to 3 carry a collider.
			Assert.Equal(level > 3, Marker(map, level).GetChild(1).gameObject.activeSelf);
			Assert.Equal(level <= 3, Marker(map, level).GetComponent<BoxCollider>() != null);
		}
	}

	[Fact]
	public void NewPlayerOpensOnLevelOne()
	{
		ChangeMissionScript map = Run<ChangeMissionScript>("map", "wait 0.1");
		Assert.Equal(1, Constants.LevelCount);
		Assert.Equal("(-5.0, 2.0, -5.0)", map.PlaneSprite.transform.position.ToString());
		Assert.Equal("Number1", Shown(map.levelNoImage));
		Assert.False(Marker(map, 1).GetChild(1).gameObject.activeSelf);
	}

	[Fact]
	public void UnlockedMarkerTakesThePlaneLockedMarkerAndEmptyScreenDoNothing()
	{
		// Pixel (390, 560) is world (-2.5, 2), the Level2 marker. One second later the selection
		// has switched but the plane is still on its way; it arrives within the next second.
		ChangeMissionScript map = Run<ChangeMissionScript>("map", "set levels_unlocked 3", "wait 0.1", "click 390 560", "wait 1");
		Assert.Equal(2, Constants.LevelCount);
		Assert.Equal("Preview2", Shown(map.levelImage));
		Assert.Equal("Number2", Shown(map.levelNoImage));
		Assert.Equal("(0.0, 0.0, 90.0)", map.PlaneSprite.transform.rotation.ToString());
		Assert.NotEqual("(-2.5, 2.0, -5.0)", map.PlaneSprite.transform.position.ToString());
		Program.Do("wait 1");
		Assert.Equal("(-2.5, 2.0, -5.0)", map.PlaneSprite.transform.position.ToString());

		// Level5 is locked with three levels unlocked, and pixel (640, 460) is world (0, 1), where
		// nothing lies. Neither click changes the selection or the plane.
		Program.Do("click 1140 560");
		Program.Do("click 640 460");
		Program.Do("wait 2");
		Assert.Equal(2, Constants.LevelCount);
		Assert.Equal("Preview2", Shown(map.levelImage));
		Assert.Equal("(-2.5, 2.0, -5.0)", map.PlaneSprite.transform.position.ToString());
	}

	[Theory]
	[InlineData(1, "LandAttackInvasion")]
	[InlineData(2, "ModernNaval")]
	[InlineData(3, "WarAttack")]
	public void StartMissionShowsLoadingAndLoadsTheLevelsBattle(int level, string battle)
	{
		// Pixel (1190, 60) is world (5.5, -3), the StartMission button.
		ChangeMissionScript map = Run<ChangeMissionScript>("map", "set levels_unlocked " + level, "wait 0.1", "click 1190 60");
		Assert.True(map.LoadingView.activeSelf);
		Assert.Equal(new[] { "LoadLevel " + battle }, Loads());
	}

	[Fact]
	public void BackButtonAndEscapeLeaveForTheMainMenu()
	{
		// Escape comes first and loads MainMenuScene; the Back click then loads MainMenu.
		Run<ChangeMissionScript>("map", "wait 0.1", "key Escape", "click 90 60");
		Assert.Equal(new[] { "LoadLevel MainMenuScene", "LoadLevel MainMenu" }, Loads());
	}

	[Fact]
	public void AnyReleaseResetsEveryButton()
	{
		ChangeMissionScript map = Run<ChangeMissionScript>("map", "wait 0.1");
		GameObject[] buttons = { map.StartMission, map.Back, map.LeftButton, map.RightButton, map.OKButton };
		// Every button is forced to the pressed sprite, then a click on empty space must put each
		// back to the sprite named after its own field.
		foreach (GameObject button in buttons) button.GetComponent<SpriteRenderer>().sprite = map.OkButtonPressedSprite;
		Program.Do("click 640 460");
		Assert.Equal(new[] { "StartMissionSprite", "BackButtonSprite", "LeftButtonSprite", "RightButtonSprite", "OkButtonSprite" },
			buttons.Select(Shown));
	}

	[Fact]
	public void TimeForWaveFollowsLevelCountEveryFrame()
	{
		Run<ChangeMissionScript>("map", "set levels_unlocked 3", "wait 0.1");
		Assert.Equal(540f, Constants.TimeForWave);
		// Each round sets LevelCount directly and lets one frame pass; levels outside the listed
		// ones, such as 0 and 15, give 900.
		foreach ((int level, float time) in new[] { (1, 300f), (4, 540f), (5, 660f), (6, 900f), (7, 1120f), (15, 900f), (0, 900f) })
		{
			Constants.LevelCount = level;
			Program.Do("wait 0.02");
			Assert.Equal(time, Constants.TimeForWave);
		}
	}

	[Fact]
	public void ButtonClickSoundPlaysTheClick()
	{
		Run<ChangeMissionScript>("map", "wait 0.1", "send Play_ButtonClick_Sound");
		Assert.Contains("PlayOneShot ButtonClickSound", Printed());
	}

	[Theory]
	[InlineData(RuntimePlatform.Android, true)]
	[InlineData(RuntimePlatform.IPhonePlayer, true)]
	[InlineData(RuntimePlatform.WindowsPlayer, false)]
	public void PauseResumeAndQuitCloseAndReopenAnalyticsOnPhonesOnly(RuntimePlatform platform, bool phone)
	{
		Application.platform = platform;
		Run<ChangeMissionScript>("map", "wait 0.1", "pause", "resume");
		// On a phone, pause ends the session, resume starts it again and the quit at the end of
		// Run ends it once more. On Windows no analytics line is printed at all.
		string[] expected = phone ? new[] { "Analytics session ended", "Analytics session started", "Analytics session ended" } : new string[0];
		Assert.Equal(expected, Printed().Where(line => line.StartsWith("Analytics")));
	}
}
