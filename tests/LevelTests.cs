/*
 * Plays the parts of level 1 that every level shares. Every test first continues into level 1 from
 * the menu, some after writing PlayerPrefs keys. The tests cover the saved language, autosave
 * timing, restoring or wiping the car from saved keys, the speedometer, the pause menu, the turn
 * buttons, the tilt filter, head turning, and the crash and level-end flow. SaveCar writes the
 * keys a save holds, so the restore, wipe and restart tests start from the same saved car.
 */
using UnityEngine;
using Xunit;

/// <summary>The parts that every level shares, played in scene 1.</summary>
public class LevelTests : Play
{
	[Fact]
	public void Level1StartsWithTheLitNeedleAndNoForwardFlagInTheSavedLanguage()
	{
		// Written before continuing so the level reads it on load; 1 brings up the GUIRu
		// interface.
		PlayerPrefs.SetInt("LanguageSwith", 1);
		Trigger_povoroti_rulia.peremDvizhenieVpered = 1;
		Continue(1);
		Assert.Equal((Color)new Color32(75, 75, 75, 255), Scenes.materials["strelkiSpidometra"].color);
		Assert.Equal(0, Trigger_povoroti_rulia.peremDvizhenieVpered);
		Assert.True(On("GUIRu"));
		Assert.False(On("GUIEn"));
		// With a save the tutorial's engine start is skipped.
		Assert.True(Get<CarSound>("volga").enabled && On("guiPedalGaza"));
		Assert.False(On("scriptStrelkaAkbObuchenie"));
	}

	[Fact]
	public void AutosaveSavesTheLevelAndTheCarWhereItIsAfterTheDelay()
	{
		Continue(1);
		// Nothing is saved at 1.9 seconds and the key is there at 2.0, which brackets the
		// two-second autosave delay.
		Do("speed 36", "enter TriggerAutosave", "wait 1.9");
		Assert.False(PlayerPrefs.HasKey("volga position z"));
		Do("wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt("level name"));
		Assert.InRange(PlayerPrefs.GetFloat("volga position z"), 19.5f, 20.5f);
		// Checks that the save reached the file, not only the in-memory store.
		Assert.Contains("volga position z", System.IO.File.ReadAllText(prefsFile));
	}

	static void SaveCar()
	{
		PlayerPrefs.SetFloat("volga position x", 5);
		PlayerPrefs.SetFloat("volga position z", 7);
		// Rotation y 0.6 with w 0.8 is a unit quaternion, since 0.36 + 0.64 = 1: a turn about the
		// vertical axis only.
		PlayerPrefs.SetFloat("volga rotation y", 0.6f);
		PlayerPrefs.SetFloat("volga rotation w", 0.8f);
		PlayerPrefs.SetInt("perem dvizhenie vpered", 1);
		PlayerPrefs.SetInt("GUI pedal", 1);
	}

	[Fact]
	public void ASavePutsTheCarBackWithItsFlagsAndHiddenPedals()
	{
		SaveCar();
		Continue(1);
		// Only x and z are saved, so y comes back as 0.
		Assert.Equal(new Vector3(5, 0, 7), O("volga").transform.position);
		Assert.Equal(0.6f, O("volga").transform.rotation.y);
		Assert.Equal(1, Trigger_povoroti_rulia.peremDvizhenieVpered);
		Assert.False(On("guiPedalGaza") || On("guiPedalNazad"));
	}

	[Fact]
	public void DelAutosaveWipesTheCarStateInsteadAndAnotherSavedLevelIsLoaded()
	{
		SaveCar();
		// With this flag set, continuing deletes the saved car keys instead of restoring them, and
		// the car stays at the origin.
		PlayerPrefs.SetInt("del autosave", 1);
		Continue(1);
		Assert.Equal(Vector3.zero, O("volga").transform.position);
		Assert.False(PlayerPrefs.HasKey("volga position x") || PlayerPrefs.HasKey("GUI pedal"));
		// Restart then loads the level that this key names, here 2, rather than the level being
		// played.
		PlayerPrefs.SetInt("level name", 2);
		Do("key escape", "tap RestartOff", "wait 0.1");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void SpeedometerNeedleAndCrashColliderFollowTheSpeed()
	{
		Continue(1);
		Do("speed 50", "wait 0.02");
		// Speed 50 gives 60 degrees and 80 gives 96, so the needle turns 1.2 degrees per unit of
		// speed.
		Assert.Equal(60, Turn("StrelkaSpidometra"), 1);
		Assert.False(On("Collider_Trigger_Car"));
		Do("speed 80", "wait 0.02");
		Assert.Equal(96, Turn("StrelkaSpidometra"), 1);
		Assert.True(On("Collider_Trigger_Car"));
		// The crash collider is on at 80 and off again just below it, at 79.9.
		Do("speed 79.9", "wait 0.02");
		Assert.False(On("Collider_Trigger_Car"));
	}

	[Fact]
	public void PauseStopsTheDriverAndComesBackFromSettingsAndContinue()
	{
		Continue(1);
		Do("key escape", "wait 0.02");
		Assert.True(On("GUIpauseMenu"));
		Assert.False(On("DriverFrontPos") || On("Script_Mobile_Input"));
		Do("tap SettingsOff");
		Assert.True(On("GUISettings"));
		Assert.False(On("GUIpauseMenu"));
		Do("key escape");
		Assert.True(On("GUIpauseMenu"));
		Assert.False(On("GUISettings"));
		Do("tap ContinueOff");
		Assert.False(On("GUIpauseMenu"));
		Assert.True(On("DriverFrontPos") && On("Script_Mobile_Input"));
		Assert.Equal(0, Menu_pause.peremMenuPause);
	}

	[Fact]
	public void PauseRestartDeletesTheCarStateAndReloadsAfterTheAdAndExitQuits()
	{
		SaveCar();
		Continue(1);
		Do("key escape", "tap RestartOff", "wait 0.1");
		Assert.False(PlayerPrefs.HasKey("volga position x"));
		// Split gives one more piece than there are matches, so subtracting 1 counts the printed
		// lines: one from continuing into level 1 and one from the restart.
		Assert.Equal(2, output.ToString().Split("level 1").Length - 1);
		Assert.Equal(2, output.ToString().Split("HandleInterstitialOpened").Length - 1);
		Do("key escape", "tap ExitOff");
		Assert.True(Host.quit);
	}

	[Fact]
	public void SteeringButtonsShowOnlyWhenSetAndMoveTheSteeringWhileHeld()
	{
		Continue(1);
		Assert.False(On("pedalPravo"));
		// Set after the level has started; the buttons appear on a later frame, which the waits
		// supply.
		PlayerPrefs.SetInt("KnopkiStrelkiPovorotov", 1);
		Do("press pedalPravo", "wait 0.98");
		Assert.True(On("pedalPravo") && On("pedalLevo"));
		// Holding for 0.98 seconds brings the value to 0.5, and 1.3 seconds after release it is
		// exactly 0. Holding left mirrors this at -0.5.
		Assert.Equal(0.5f, ScriptKnopkiPovorotov.peremKnopkiPovorotov, 3);
		Do("release pedalPravo", "wait 1.3");
		Assert.Equal(0f, ScriptKnopkiPovorotov.peremKnopkiPovorotov);
		Do("press pedalLevo", "wait 0.98");
		Assert.Equal(-0.5f, ScriptKnopkiPovorotov.peremKnopkiPovorotov, 3);
	}

	[Fact]
	public void TiltFilterEasesTowardTheTilt()
	{
		Continue(1);
		Do("tilt 0.5", "wait 0.1");
		// After 0.1 seconds the filtered value is between 0.2 and 0.45, part way to the 0.5 tilt.
		// One second later it rounds to 0.5 at two decimals.
		Assert.InRange(Script_accelerometer_filter.peremAccelFilter, 0.2f, 0.45f);
		Do("wait 1");
		Assert.Equal(0.5f, Script_accelerometer_filter.peremAccelFilter, 2);
	}

	[Fact]
	public void HeadTurnsWhileAButtonIsHeldAndTurnsBackAfterwards()
	{
		Continue(1);
		Do("press GuiPravo", "wait 2");
		// Holding right for 2 seconds turns the head to 99 degrees. It is still there half a
		// second after release and back at 0 by three seconds. Left goes the other way, to 311,
		// which is -49 in the 0 to 360 range.
		Assert.Equal(99, Turn("DriverFrontPos"), 0);
		Do("release GuiPravo", "wait 0.5");
		Assert.Equal(99, Turn("DriverFrontPos"), 0);
		Do("wait 2.5");
		Assert.Equal(0, Turn("DriverFrontPos"), 1);
		Do("press GuiLevo", "wait 1");
		Assert.Equal(311, Turn("DriverFrontPos"), 0);
	}

	[Fact]
	public void LevelEndLoadsTheNextLevelAfterTheAdAndACrashRestartsTheLevel()
	{
		Continue(1);
		Do("enter TriggerAvaria", "wait 0.02");
		Assert.True(On("GUIavaria"));
		// The crash restart comes at 5 seconds: there is no second level 1 line at 4.92 seconds
		// and there is one at 5.02.
		Do("wait 4.9");
		Assert.Equal(1, output.ToString().Split("level 1").Length - 1);
		Do("wait 0.1");
		Assert.Equal(2, output.ToString().Split("level 1").Length - 1);
		// At 0.46 seconds the car is still there. By 0.56 seconds level 2 has loaded and the level
		// name key reads 2.
		Do("enter TriggerLoadNewLevel", "wait 0.46");
		Assert.True(On("volga"));
		Do("wait 0.1");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(2, PlayerPrefs.GetInt("level name"));
	}
}
