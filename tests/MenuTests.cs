/*
 * Drives the Menu through scripted frames and checks the lines the engine classes print to the
 * console. Begin resets saved settings, platform and quit flag, builds a menu and runs Awake and
 * Start; Frame sets one frame's input and runs Update then OnGUI; Printed captures what a call
 * prints, and Done strips drawing lines so only actions remain. Every test calls Begin first,
 * since the menu and engine state are shared statics.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so every test lives in this one class and sets what it needs.
public class MenuTests
{
	static Menu menu;

	static string[] Begin(string music = "True", string sound = "True", RuntimePlatform platform = RuntimePlatform.Android)
	{
		PlayerPrefs.SetString("MusicOn", music);
		PlayerPrefs.SetString("SoundOn", sound);
		(Screen.width, Screen.height, Application.platform, Menu.isQuit) = (0, 0, platform, false);
		menu = new Menu {
			texMenu = new Texture2D { name = "texMenu" },
			mySkin = new GUISkin { customStyles = new[] { new GUIStyle() } },
			buttonClick = new AudioClip { name = "buttonClick" },
		};
		(Screen.width, Screen.height) = (1280, 720);
		menu.Awake();
		// Start's output is returned so tests can check the ad calls made at start.
		return Printed(menu.Start);
	}

	// One frame; a tap holds button 0 at x, y in pixels from the top-left.
	static string[] Frame(float x = -1, float y = -1, KeyCode key = KeyCode.None)
	{
		(Input.key, Input.mouseHeld, Input.mousePosition) = (key, x >= 0, new Vector3(x, 720 - y, 0));
		// Input y is flipped because mousePosition counts from the bottom: Frame(92, 92) gives
		// (92, 628); the default x of -1 means no button held.
		return Printed(() => { menu.Update(); menu.OnGUI(); });
	}

	static string[] Printed(Action run)
	{
		var output = new StringWriter();
		// Each call swaps the writer, so only lines printed by run are captured.
		Console.SetOut(output);
		run();
		// Empty entries are dropped, so a run that prints nothing yields an empty array.
		return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
	}

	/// <summary>
	/// Keeps action lines such as PlayOneShot, LoadLevel or Android calls.
	/// </summary>
	static string[] Done(string[] lines) => lines.Where(l => !l.StartsWith("Button") && !l.StartsWith("DrawTexture")).ToArray();

	[Fact]
	public void StartShowsAdsOutsideTheEditorSettlesTheSettingsAndLoadsTheArt()
	{
		var saved = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		// Deleted first so the check below sees only this run's save.
		File.Delete(saved);
		// Sound starts as lowercase "false", which the next line shows settling to "True"; only
		// the exact "False" stays off.
		Assert.Equal(new[] { "Android InitializeInMobi", "Android HideAllAds", "Android DisplayInmobi", "Android leadBoltInstertitial" }, Begin("False", "false"));
		Assert.Equal(("False", "True"), (PlayerPrefs.GetString("MusicOn"), PlayerPrefs.GetString("SoundOn")));
		Assert.Contains("MusicOn=False", File.ReadAllLines(saved));
		Assert.Contains("DrawTexture texTryMe (0, 0, 184.32, 184.32)", Frame());

		// In the editor Start makes no ad calls, and an empty music setting settles to "True".
		Assert.Empty(Begin("", "False", RuntimePlatform.WindowsEditor));
		Assert.Equal(("True", "False"), (PlayerPrefs.GetString("MusicOn"), PlayerPrefs.GetString("SoundOn")));
	}

	[Fact]
	public void EscapeTogglesTheQuitPromptWhoseLeftButtonQuitsAndRightButtonReturns()
	{
		Begin();
		Assert.Contains(Frame(key: KeyCode.Escape), l => l.StartsWith("DrawTexture texQuit"));
		Frame(key: KeyCode.Escape);
		Assert.False(Menu.isQuit);
		Frame(key: KeyCode.Escape);
		// The right button of the prompt leaves the quit flag unset.
		Frame(850, 464);
		Assert.False(Menu.isQuit);
		Frame(key: KeyCode.Escape);
		Assert.Equal(new[] { "Quit" }, Done(Frame(420, 464)));
	}

	[Fact]
	public void MusicAndSoundButtonsFlipTheirSettingAndVolumeFollowsMusic()
	{
		Begin();
		Frame(284, 416);
		Frame();
		Assert.Equal(("False", 0f), (PlayerPrefs.GetString("MusicOn"), AudioListener.volume));
		Frame(284, 416);
		Frame();
		Assert.Equal(("True", 1f), (PlayerPrefs.GetString("MusicOn"), AudioListener.volume));
		Frame(105, 416);
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Frame(105, 416);
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
	}

	[Fact]
	public void PlayShowsTheIndicatorHidesAdsAndLoadsLevelTwoClickingOnlyWithSoundOn()
	{
		Begin();
		Assert.Equal(new[] { "PlayOneShot buttonClick 2", "StartActivityIndicator Large", "Android HideAllAds", "LoadLevel 2" }, Done(Frame(1142, 502)));
		PlayerPrefs.SetString("SoundOn", "False");
		// With SoundOn "False" the click sound is skipped but the rest runs.
		Assert.Equal(new[] { "StartActivityIndicator Large", "Android HideAllAds", "LoadLevel 2" }, Done(Frame(1142, 502)));
	}

	[Fact]
	public void MoreAppsOpensTheStoreAndShareSharesOutsideTheEditorOnly()
	{
		Begin();
		Assert.Contains("OpenURL https://play.google.com/store/search?q=drasadex&c=apps", Frame(284, 596));
		Assert.Contains("Android share", Frame(105, 596));
		Application.platform = RuntimePlatform.WindowsEditor;
		Assert.Equal(new[] { "PlayOneShot buttonClick 2" }, Done(Frame(284, 596)));
		Assert.Equal(new[] { "PlayOneShot buttonClick 2" }, Done(Frame(105, 596)));
	}

	[Fact]
	public void TheTryMeTileOpensTheAppWallOncePerPress()
	{
		Begin();
		Assert.Equal(new[] { "PlayOneShot buttonClick 2", "Android leadBoltWall" }, Done(Frame(92, 92)));
		// Holding the press over later frames neither repeats the wall nor draws the tile; the
		// empty frame below releases it.
		var held = Frame(92, 92).Concat(Frame(92, 92)).ToArray();
		Assert.Empty(Done(held));
		Assert.DoesNotContain(held, l => l.StartsWith("DrawTexture texTryMe"));
		Frame();
		Assert.Contains("Android leadBoltWall", Frame(92, 92));
	}
}
