/*
 * Plays the main menu from a fresh start with empty PlayerPrefs: the splash timing, new game,
 * continue, settings, language and exit. Each test taps menu buttons by name through Do, then
 * checks which objects are on, the loaded level, the saved keys and the printed output.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MainMenuTests : Play
{
	[Fact]
	public void SplashHidesSevenSecondsAfterTheMenuOpens()
	{
		// The splash is still up at 6.9 seconds and gone at 7.0.
		Do("wait 6.9");
		Assert.True(On("GUI_preload"));
		Do("wait 0.1");
		Assert.False(On("GUI_preload"));
	}

	[Fact]
	public void NewGameDeletesTheCarStateKeepsTheSettingsShowsTheAdAndLoadsLevel1()
	{
		PlayerPrefs.SetInt("level name", 2);
		PlayerPrefs.SetFloat("volga position x", 5);
		PlayerPrefs.SetInt("podval himprom proiden", 1);
		PlayerPrefs.SetInt("LanguageSwith", 1);
		PlayerPrefs.SetInt("KnopkiStrelkiPovorotov", 1);
		Do("tap NewGameOff");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Contains("HandleInterstitialOpened", output.ToString());
		// New game deletes the progress and car keys but keeps the language and turn-button
		// settings.
		Assert.False(PlayerPrefs.HasKey("level name") || PlayerPrefs.HasKey("volga position x") || PlayerPrefs.HasKey("podval himprom proiden"));
		Assert.Equal(1, PlayerPrefs.GetInt("LanguageSwith"));
		Assert.Equal(1, PlayerPrefs.GetInt("KnopkiStrelkiPovorotov"));
	}

	[Fact]
	public void ContinueShowsForASaveAndLoadsItsLevel()
	{
		PlayerPrefs.SetInt("level name", 3);
		// One frame lets the menu see the saved level and show Continue.
		Do("wait 0.02");
		Assert.True(On("ContinueOff"));
		Do("tap ContinueOff");
		Assert.Equal(3, Application.loadedLevel);
		Assert.Contains("HandleInterstitialOpened", output.ToString());
	}

	[Fact]
	public void WithNoSaveContinueStaysHiddenAndATapOnItsPlaceLoadsNothing()
	{
		// Without a level name key, Continue stays off, so a tap where it would be leaves level 0
		// loaded.
		Do("tap ContinueOff", "wait 1");
		Assert.False(On("ContinueOff"));
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void SettingsOpenFlipTheTurnButtonsAndCloseWithExitOrTheBackKey()
	{
		Do("tap SettingsOff");
		Assert.True(On("GUISettings"));
		Assert.False(On("GUImenu"));
		Do("tap strelkiPovorotOff");
		Assert.Equal(1, PlayerPrefs.GetInt("KnopkiStrelkiPovorotov"));
		Assert.True(On("strelkiPovorotOn"));
		Do("tap strelkiPovorotOff");
		Assert.Equal(0, PlayerPrefs.GetInt("KnopkiStrelkiPovorotov"));
		Assert.False(On("strelkiPovorotOn"));
		Do("tap exitSettingsOff");
		Assert.False(On("GUISettings"));
		Assert.True(On("GUImenu"));
		// Leaving settings writes them to the prefs file.
		Assert.Contains("KnopkiStrelkiPovorotov", File.ReadAllText(prefsFile));
		Do("tap SettingsOff", "key escape");
		Assert.False(On("GUISettings"));
		Assert.True(On("GUImenu"));
	}

	[Fact]
	public void LanguageButtonFlipsTheSettingAndSwapsTheInterfaces()
	{
		Do("tap GUIlanguageOffRu");
		Assert.Equal(1, PlayerPrefs.GetInt("LanguageSwith"));
		Assert.True(On("GUIRu") && On("GUIlanguageOffEn"));
		Assert.False(On("GUIEn") || On("GUIlanguageOffRu"));
		// The same button flips back: a second tap restores 0 and the English interface.
		Do("tap GUIlanguageOffRu");
		Assert.Equal(0, PlayerPrefs.GetInt("LanguageSwith"));
		Assert.True(On("GUIEn") && On("GUIlanguageOffRu"));
		Assert.False(On("GUIRu") || On("GUIlanguageOffEn"));
	}

	[Fact]
	public void ExitQuits()
	{
		Do("tap ExitOff");
		Assert.True(Host.quit);
		Assert.Contains("quit", output.ToString());
	}
}
