/*
 * Plays level 2 from a saved game: every test continues into level 2 from the menu, then drives
 * triggers, taps, speed and waits through Do and checks lights, materials, audio, active objects
 * and saved keys. TapGauge is the shared step for the engine-start tests: it enters the gauge
 * trigger, waits until the needle is inside or outside the start window, fixes the random seed and
 * taps. Many waits come in pairs that bracket a script delay, such as the gate's ten seconds
 * checked at 9.9 and 10.1.
 */
using UnityEngine;
using Xunit;

/// <summary>Scene 2, the chemical plant and its basement.</summary>
public class HimpromTests : Play
{
	/// <summary>
	/// A property rather than a field, so each use finds the gauge object by name in the scene that
	/// is loaded at that moment.
	/// </summary>
	static StrelkaAKB Gauge { get { return Get<StrelkaAKB>("ScriptStrelkaAKB"); } }

	/// <summary>Waits until the gauge needle stands inside the start window, or outside it, and taps.</summary>
	void TapGauge(bool inside)
	{
		Do("enter TriggerAKB");
		// Polls in 0.02-second steps, up to 500 times or ten simulated seconds, until "posY
		// strictly between 45 and 75" matches inside. A needle at exactly 45 or 75 counts as
		// outside.
		for (int i = 0; i < 500 && (Gauge.posY > 45 && Gauge.posY < 75) != inside; i++) Do("wait 0.02");
		// A sequence whose first Random.value is over 0.2: the needle holds still on the tap's frame.
		UnityEngine.Random.seed = 0;
		Do("tap EngineStart");
		// The tap happens even if the loop ran out of tries, so this is where a needle that never
		// reached the wanted state fails the test.
		Assert.Equal(inside, Gauge.posY > 45 && Gauge.posY < 75);
	}

	[Fact]
	public void Level2StartsVertexLitAndDimWithTheDefaultWallTexture()
	{
		// Set to 1 first, so the later check shows that loading the level resets it to 0.
		Trigger_povoroti_rulia.peremDvizhenieVpered = 1;
		Continue(2);
		Assert.Equal(RenderingPath.VertexLit, Get<Camera>("myCamera").renderingPath);
		// Color32 channels are divided by 255, so this compares each colour channel against about
		// 0.118.
		Assert.Equal((Color)new Color32(30, 30, 30, 255), Scenes.materials["strelkiSpidometra"].color);
		Assert.Equal((Color)new Color32(30, 30, 30, 255), RenderSettings.ambientLight);
		Assert.Equal("texturaStenaVpodvale", Scenes.materials["stenaVpodvale"].mainTexture.name);
		Assert.Equal(0, Trigger_povoroti_rulia.peremDvizhenieVpered);
	}

	[Fact]
	public void BasementAutosaveMarksItPassedAndAPassedBasementStartsOpenInALaterRun()
	{
		Continue(2);
		Assert.True(On("TriggerPodval") && On("triggerVorotaHimprom"));
		// The car is moving at speed 36 when it enters the autosave trigger, and the two-second
		// wait gives the autosave time to write.
		Do("speed 36", "enter triggerAutosavePodvalProiden", "wait 2");
		Assert.Equal(1, PlayerPrefs.GetInt("podval himprom proiden"));
		// Starting the host again on the same prefs file begins a new run, which has to pick up
		// the passed flag from what was saved.
		Host.Start(prefsFile);
		Do("wait 0.02", "tap ContinueOff", "wait 0.02");
		Assert.Equal(2, Application.loadedLevel);
		Assert.InRange(O("volga").transform.position.z, 19.5f, 20.5f);
		// Every basement trigger stays off in the later run, and the doors below start at their
		// open rotations.
		Assert.False(On("TriggerPodval") || On("triggerAutosavePodvalProiden") || On("triggerVorotaHimprom") || On("triggerVeterHimprom"));
		Assert.Equal(new Vector3(270, 0, 0), O("zheleznaiaDver").transform.rotation.eulerAngles);
		Assert.Equal(new Vector3(270, 300, 0), O("zheleznaiaDverCex").transform.rotation.eulerAngles);
	}

	[Fact]
	public void ATapInTheGaugeWindowStartsTheEngine()
	{
		Continue(2);
		TapGauge(true);
		// Both objects are already on at the moment of the tap, before any wait.
		Assert.True(On("scriptIarkostFariVkl") && On("DvigatelZapusk"));
		Do("wait 5.5");
		Assert.False(On("panelAKB") || On("TriggerPodval") || On("pribornaiaPanelStop") || On("scriptIarkostFariVkl"));
		Assert.False(Get<AudioSource>("engineVolga").mute);
		Assert.True(Get<CarSound>("volga").enabled);
		Assert.True(On("pribonaiaPanel") && On("fari") && On("guiPedalGaza") && On("Script_Mobile_Input"));
		// None means nothing holds the car's body any more, so it can drive.
		Assert.Equal(RigidbodyConstraints.None, O("volga").rigidbody.constraints);
	}

	[Fact]
	public void ATapOutsideTheWindowStallsTheEngineAndTheGaugeComesBack()
	{
		Continue(2);
		TapGauge(false);
		Do("wait 0.02");
		Assert.True(On("DvigatelZagloh") && On("fari"));
		// The stall swaps the basement wall texture; the later check shows the default texture
		// back once the gauge returns.
		Assert.Equal("TexturestenaPodvalTeni1", Scenes.materials["stenaVpodvale"].mainTexture.name);
		// After 4 seconds the headlight range is down to 0; at 9 seconds in all, the gauge script
		// is back on and the range has returned to 40.
		Do("wait 4");
		Assert.Equal(0, Get<Light>("fari").range);
		Do("wait 5");
		Assert.True(On("ScriptStrelkaAKB"));
		Assert.False(On("DvigatelZagloh") || On("fari") || On("scriptRestartEngine"));
		Assert.Equal(40, Get<Light>("fari").range);
		Assert.Equal("texturaStenaVpodvale", Scenes.materials["stenaVpodvale"].mainTexture.name);
	}

	[Fact]
	public void TheBasementTriggerStopsTheEngine()
	{
		Continue(2);
		// One second in, the brake is on and the pitch is part way down at 0.9. After 7.1 seconds
		// more it has settled at 0.2 with both sources muted.
		Do("enter TriggerPodval", "wait 1");
		Assert.Equal(1, MobileInput.tormoz);
		Assert.Equal(0.9f, Get<AudioSource>("engineVolga").pitch, 2);
		Do("wait 7.1");
		Assert.Equal(0.2f, Get<AudioSource>("engineVolga").pitch);
		Assert.True(Get<AudioSource>("engineVolga").mute && Get<AudioSource>("offroadVolga").mute);
		Do("wait 3");
		// With a tolerance of 1 degree, the tachometer needle ends at zero yaw once the engine is
		// off.
		Assert.Equal(0, Turn("StrelkaTahometra"), 1);
		Assert.False(On("fari") || On("pribonaiaPanel") || On("scriptIarkostFari"));
		Assert.True(On("pribornaiaPanelStop"));
		Assert.Equal(40, Get<Light>("fari").range);
	}

	[Fact]
	public void DrivingIntoTheBasementDarkensItAndDrivingOutBringsTheLightBack()
	{
		Continue(2);
		Do("enter TriggerZaezdVPodval", "wait 2");
		Assert.Equal(RenderingPath.Forward, Get<Camera>("myCamera").renderingPath);
		Assert.Equal(250, Get<Camera>("myCamera").farClipPlane);
		Assert.Equal((Color)new Color32(75, 75, 75, 255), Scenes.materials["strelkiSpidometra"].color);
		Assert.True(On("pribonaiaPanel") && On("fari"));
		Assert.Equal(0, Get<Light>("SolnceKpp4").intensity);
		// A red channel under 30/255 shows the basement is darker than the ambient colour the
		// level starts with.
		Assert.True(RenderSettings.ambientLight.r < 30 / 255f);
		Do("exit TriggerZaezdVPodval", "enter TriggerViezdIzPodvala", "wait 2");
		Assert.Equal(RenderingPath.VertexLit, Get<Camera>("myCamera").renderingPath);
		Assert.Equal(550, Get<Camera>("myCamera").farClipPlane);
		Assert.False(On("pribonaiaPanel") || On("fari") || On("ScriptSvetOff"));
		Assert.Equal(0.2f, Get<Light>("SolnceKpp1").intensity, 3);
		// Leaving the basement restores the far clip plane, the sun intensity and the starting
		// ambient of 30 per channel.
		Assert.Equal((Color)new Color32(30, 30, 30, 255), RenderSettings.ambientLight);
	}

	[Fact]
	public void WindZonesFadeTheDustInAndOut()
	{
		Continue(2);
		Do("enter triggerVeterHimprom", "wait 2.1");
		Assert.True(On("veterPilCylinder") && On("scriptVeterPil"));
		Assert.Equal(1, Get<AudioSource>("audioVeterHimprom").volume);
		Assert.False(Get<AudioSource>("audioVeterHimprom").mute);
		// An alpha between 0.8 and 1 shows the dust has faded in most of the way.
		Assert.InRange(Scenes.materials["veterPil"].color.a, 0.8f, 1f);
		// Comparing the yaw across one frame shows the dust cylinder keeps turning while it is on.
		float turn = Turn("veterPilCylinder");
		Do("wait 0.02");
		Assert.NotEqual(turn, Turn("veterPilCylinder"));
		Do("exit triggerVeterHimprom", "enter TriggerVeterHimpromOff", "wait 2.1");
		Assert.False(On("veterPilCylinder") || On("scriptVeterPil"));
		Assert.True(Get<AudioSource>("audioVeterHimprom").mute);
		Assert.Equal(0, Scenes.materials["veterPil"].color.a);
		Do("exit TriggerVeterHimpromOff", "enter TriggerVeterHimpromCex4", "wait 3");
		Assert.Equal(0.4f, Get<AudioSource>("audioVeterHimprom").volume, 3);
		// In the Cex4 zone the wind settles lower, at 0.4 volume and a dust alpha of about a
		// quarter.
		Assert.InRange(Scenes.materials["veterPil"].color.a, 0.25f, 0.3f);
		// Entering and leaving the Podval zone in the same step, then waiting one second, is
		// enough to switch the dust off.
		Do("exit TriggerVeterHimpromCex4", "enter TriggerVeterHimpromPodval", "exit TriggerVeterHimpromPodval", "wait 1");
		Assert.False(On("veterPilCylinder"));
		Assert.True(Get<AudioSource>("audioVeterHimprom").mute);
	}

	[Fact]
	public void TheGateClosesTenSecondsAfterItsTriggerAndTheDoorScriptHoldsItOpen()
	{
		Continue(2);
		// Waiting 9.9 seconds and then 0.2 more brackets the gate's ten-second delay: still at 142
		// and silent just before, moving with sound just after.
		Do("enter triggerVorotaHimprom", "wait 9.9");
		Assert.Equal(142, O("vorotaHimprom").transform.localPosition.z);
		Assert.False(On("audioVorotaHimprom"));
		Do("wait 0.2");
		Assert.True(On("audioVorotaHimprom"));
		Assert.True(O("vorotaHimprom").transform.localPosition.z > 142);
		Do("wait 9.5");
		Assert.Equal(151.3f, O("vorotaHimprom").transform.localPosition.z);
		Assert.False(On("triggerVorotaHimprom"));
		// The door trigger puts the gate back at 142 within one frame and swings the door to 50
		// degrees; after 4 seconds the door is back at 0.
		Do("enter TriggerDver", "wait 0.02");
		Assert.Equal(142, O("vorotaHimprom").transform.localPosition.z);
		Assert.Equal(50, Turn("zheleznaiaDver"), 0);
		Do("wait 4");
		Assert.Equal(0, Turn("zheleznaiaDver"), 1);
	}

	[Fact]
	public void TheLampFlickersAndTheLevelEndLoadsLevel3()
	{
		Continue(2);
		int off = 0;
		// Counts how many of 50 frames, at 0.02 seconds each, have the lamp off. The range of 2 to
		// 25 allows for the random flicker under the seed of 1 that the base class sets.
		for (int i = 0; i < 50; i++)
		{
			Do("wait 0.02");
			if (!Get<Light>("Light").enabled) off++;
		}
		Assert.InRange(off, 2, 25);
		Do("speed 36", "enter TriggerLoadNewLevel", "wait 1");
		Assert.Equal(3, Application.loadedLevel);
		// The car starts at the origin in level 3, so no saved position is carried across.
		Assert.Equal(Vector3.zero, O("volga").transform.position);
	}
}
