/*
 * Plays level 3 from a saved game, with the constructor continuing into it before each test. The
 * tests drive the level's triggers: the brake release and the funnel stop, the door and the end
 * fade, the end screen that clears the saves and returns to the menu, and the slope.
 */
using UnityEngine;
using Xunit;

/// <summary>Scene 3, the last level at the witch's house.</summary>
public class VedmaTests : Play
{
	public VedmaTests() { Continue(3); }

	[Fact]
	public void Level3StartsWithTheLitNeedleAndNoForwardFlag()
	{
		Assert.Equal((Color)new Color32(75, 75, 75, 255), Scenes.materials["strelkiSpidometra"].color);
		Assert.Equal(0, Trigger_povoroti_rulia.peremDvizhenieVpered);
	}

	[Fact]
	public void TheFunnelStopsTheCarOpensTheWitchsDoorAndFadesTheEndIn()
	{
		Do("enter TriggerVedmaTormozOff");
		// This trigger sets the forward flag to 1 and switches itself off; the funnel trigger then
		// sets the flag back to 0.
		Assert.Equal(1, Trigger_povoroti_rulia.peremDvizhenieVpered);
		Assert.False(On("TriggerVedmaTormozOff"));
		Do("enter TriggerVoronkaStop", "wait 0.02");
		Assert.Equal(0, Trigger_povoroti_rulia.peremDvizhenieVpered);
		Assert.False(Get<CarSound>("volga").enabled || On("triggerVoronkaSoundOff"));
		Assert.Equal(1, MobileInput.tormoz);
		// At 7.92 seconds the door is at 60 degrees and silent. Three seconds later its sound
		// plays and it stands at 290.
		Do("wait 7.9");
		Assert.Equal(60, Turn("dverDomikVedmi"), 1);
		Assert.False(On("audioDverDomVedmi"));
		Do("wait 3");
		Assert.True(On("audioDverDomVedmi") && On("guiTheend_RU") && On("guiTheend_EN"));
		Assert.Equal(290, Turn("dverDomikVedmi"), 1);
		Assert.True(Get<AudioSource>("engineVolga").mute);
		// An alpha between 0.001 and 0.5 shows the end images part way through fading in, with
		// both kept at the same colour.
		Assert.InRange(Get<GUITexture>("guiTheend_EN").color.a, 0.001f, 0.5f);
		Assert.Equal(Get<GUITexture>("guiTheend_EN").color, Get<GUITexture>("guiTheend_RU").color);
	}

	[Fact]
	public void TheEndScreenWipesEverySaveAndGoesBackToTheMenu()
	{
		PlayerPrefs.SetInt("LanguageSwith", 1);
		Do("enter TriggerTheEnd", "wait 0.02");
		Assert.False(On("volga") || On("GUIButtons") || On("TriggerTheEnd"));
		Assert.True(On("GUItheEnd"));
		// The end screen deletes settings such as the language too, unlike new game.
		Assert.False(PlayerPrefs.HasKey("LanguageSwith") || PlayerPrefs.HasKey("level name"));
		Do("wait 4.9");
		// The menu loads five seconds after the end trigger: level 3 is still loaded at 4.92
		// seconds and level 0 at 5.02.
		Assert.Equal(3, Application.loadedLevel);
		Do("wait 0.1");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void TheSlopeAndItsTreesComeOn()
	{
		Do("enter TriggerSpusk");
		Assert.True(On("spusk") && On("dereviaNaSklone"));
	}
}
