/*
 * Plays the tutorial in level 1 from a new game, which the constructor starts from the menu before
 * each test, so every wait counts from the new game's first frame. The tests cover the silent car
 * before the engine starts, the engine-start gauge, a stall and restart, the tachometer, and the
 * tutorial's triggers and hand shadow.
 */
using UnityEngine;
using Xunit;

/// <summary>Scene 1, the tutorial, from a new game.</summary>
public class TutorialTests : Play
{
	public TutorialTests() { Do("tap NewGameOff", "wait 0.02"); }

	[Fact]
	public void ATapInTheGaugeWindowStartsTheSilentCar()
	{
		Assert.False(Get<CarSound>("volga").enabled);
		Assert.True(Get<AudioSource>("engineVolga").mute);
		Assert.False(On("guiPedalGaza") || On("Script_Mobile_Input"));
		Assert.True(On("panelAkbObuchenie") && On("scriptStrelkaAkbObuchenie"));
		// A tap at 6.5 seconds lands inside the window and starts the engine. 5.5 seconds later
		// the sound, pedals and input are on and the brake is released.
		Do("wait 6.5", "tap EngineStart");
		Assert.True(On("scriptStartEngineObuchenie"));
		Assert.False(On("scriptStrelkaAkbObuchenie"));
		Do("wait 5.5");
		Assert.True(Get<CarSound>("volga").enabled);
		Assert.False(Get<AudioSource>("engineVolga").mute);
		Assert.True(On("guiPedalGaza") && On("guiPedalNazad") && On("Script_Mobile_Input"));
		Assert.Equal(0, MobileInput.tormoz);
		Assert.False(On("scriptStartEngineObuchenie") || On("panelAkbObuchenie"));
	}

	[Fact]
	public void AnEarlyTapStallsTheEngineForFiveSecondsAndTheNeedleStartsAgain()
	{
		// A tap at 2 seconds is too early and stalls the engine for five seconds. The needle
		// script is still off at 4.9 seconds and back at 5.0.
		Do("wait 2", "tap EngineStart");
		Assert.True(On("DvigatelZagloh"));
		Assert.Equal(0, Get<Script_strelka_AKB_obuchenie>("scriptStrelkaAkbObuchenie").posY);
		Do("wait 4.9");
		Assert.False(On("scriptStrelkaAkbObuchenie"));
		Do("wait 0.1");
		Assert.True(On("scriptStrelkaAkbObuchenie") && On("panelAkbObuchenie"));
		Assert.False(On("DvigatelZagloh") || On("scriptRestartEngineObuchenie"));
		Do("wait 1");
		// A posY between 7 and 9 one second after the restart shows the needle climbing again from
		// 0.
		Assert.InRange(Get<Script_strelka_AKB_obuchenie>("scriptStrelkaAkbObuchenie").posY, 7, 9);
	}

	[Fact]
	public void TachometerFallsToZeroWhileTheEngineIsOffAndFollowsTheSpeedOnceItRuns()
	{
		Do("wait 4");
		Assert.Equal(0, Turn("StrelkaTahometra"), 1);
		Do("wait 2.5", "tap EngineStart", "wait 5");
		// The needle's yaw is 0.0372 degrees per rpm, so the 800 rpm idle gives about 29.8
		// degrees.
		Assert.Equal(800 * 0.0372f, Turn("StrelkaTahometra"), 1);
		Do("speed 100", "wait 1");
		Assert.Equal(Get<CarSound>("volga").engineRPM * 0.0372f, Turn("StrelkaTahometra"), 1);
		Assert.True(Get<CarSound>("volga").engineRPM > 4000);
	}

	[Fact]
	public void TriggersTurnObjectsOnAndOffAndTheHandShadowSlides()
	{
		Do("enter TriggerVklObject", "wait 0.02");
		Assert.True(On("Podskazka"));
		Assert.False(On("TriggerVklObject"));
		Do("wait 3");
		Assert.False(On("Podskazka"));
		Do("enter TriggerGUIstrelkiOff");
		Assert.False(On("guiPedalGaza") || On("guiPedalNazad"));
		// The shadow is set straight to -0.45 when the pedals go off.
		Assert.Equal(-0.45f, O("RykaTeni").transform.localPosition.x);
	}
}
