/*
 * Checks the main menu: first-launch sound defaults, the sound toggle, the help screen, the quit
 * dialog, race selection, the three race buttons, the camera sweep, and the menu's ads and share
 * button. Each test begins with Host.Load(0). Later reloads use Engine.Load instead, which keeps
 * the PlayerPrefs that Host.Load would wipe. Results are read through Host.Shown, through the
 * GUI.shown list of drawn labels and images, and through the static AdsManager and SocialNetworks
 * records.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void First_launch_turns_sound_on_and_a_saved_0_mutes_and_pauses_the_music()
	{
		// Host.Load has just cleared PlayerPrefs, so this is a first launch with FirstTime unset.
		Host.Load(0);
		Assert.Equal(1, PlayerPrefs.GetInt("FirstTime"));
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.True(Host.Shown("sound_on"));
		Assert.Equal(1, AudioListener.volume);
		PlayerPrefs.SetInt("sound", 0);
		// Engine.Load rather than Host.Load keeps the saved 0 for the menu to read.
		Engine.Load(0);
		Scene.Step();
		Assert.True(Host.Shown("sound_off"));
		Assert.False(Host.Shown("sound_on"));
		Assert.Equal(0, AudioListener.volume);
		Assert.False(Scene.menu.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void Sound_buttons_switch_sound_off_and_on_and_save_it()
	{
		Host.Load(0);
		Scene.Press("sound_on");
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.True(Host.Shown("sound_off"));
		Assert.False(Scene.menu.GetComponent<AudioSource>().isPlaying);
		// Volume is zeroed by hand so that the next press has to restore it to 1.
		AudioListener.volume = 0;
		Scene.Press("sound_off");
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.True(Host.Shown("sound_on"));
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void Help_hides_the_menu_draws_the_help_screen_and_a_touch_closes_it()
	{
		Host.Load(0);
		Scene.Press("help_button");
		Assert.False(Host.Shown("gui_dia"));
		Assert.Contains("[help_screen]", GUI.shown);
		// The touch is held for one frame and then released, and the menu is checked only after
		// the release frame.
		Host.Touch(300, 300);
		Scene.Step();
		Input.touches = new Touch[0];
		Scene.Step();
		Assert.True(Host.Shown("gui_dia"));
		Assert.DoesNotContain("[help_screen]", GUI.shown);
	}

	[Fact]
	public void Escape_opens_and_closes_the_quit_dialog_and_yes_quits()
	{
		Host.Load(0);
		// quit is a static flag, so it is reset before the test.
		Application.quit = false;
		Host.Escape();
		Assert.True(Host.Shown("quit_dialog"));
		Host.Escape();
		Assert.False(Host.Shown("quit_dialog"));
		// A third Escape reopens the dialog so that yes is sent while it is open.
		Host.Escape();
		Scene.menu.SendMessage("yes");
		Assert.True(Application.quit);
	}

	[Fact]
	public void Play_shows_race_selection_escape_goes_back_and_a_race_returns_to_it()
	{
		Host.Load(0);
		Scene.Press("play");
		Assert.True(Host.Shown("select_race"));
		Assert.False(Host.Shown("play"));
		// From race selection, Escape steps back to the play button instead of opening the quit
		// dialog.
		Host.Escape();
		Assert.False(Host.Shown("select_race"));
		Assert.True(Host.Shown("play"));
		Assert.False(Host.Shown("quit_dialog"));
		Host.Load(1, 1);
		Host.At(6);
		Host.Escape();
		Scene.Press("main_button");
		// The extra frame lets the menu load after main_button is pressed.
		Scene.Step();
		Assert.Equal(0, Application.loadedLevel);
		Assert.True(Host.Shown("select_race"));
	}

	/// <summary>
	/// Only knock_out sets a starting k_level, 5; the other modes leave it at 0.
	/// </summary>
	[Theory]
	[InlineData("single_race", 1, 0)]
	[InlineData("time_beat", 2, 0)]
	[InlineData("knock_out", 3, 5)]
	public void Race_buttons_save_the_mode_and_load_the_race(string race, int mode, int k_level)
	{
		Host.Load(0);
		Scene.Press("play");
		Scene.Press(race);
		Assert.Equal(mode, PlayerPrefs.GetInt("mode"));
		Assert.Equal(k_level, PlayerPrefs.GetInt("k_level"));
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotNull(Scene.Find("CAr"));
	}

	[Fact]
	public void Menu_camera_sweeps_its_yaw_between_120_and_180_and_bobs()
	{
		Host.Load(0);
		Transform camera = Scene.Find("Main Camera").transform;
		// low starts above any yaw and high below it, so the first sample sets both.
		float low = 360, high = 0, y = camera.position.y;
		bool bobbed = false;
		for (int i = 0; i < 1000; i++)
		{
			Scene.Step();
			low = System.Math.Min(low, camera.rotation.eulerAngles.y);
			high = System.Math.Max(high, camera.rotation.eulerAngles.y);
			bobbed |= camera.position.y != y;
		}
		// The 0.2 degree margin allows for frames not landing exactly on the ends of the sweep.
		Assert.InRange(low, 119.8f, 120.2f);
		Assert.InRange(high, 179.8f, 180.2f);
		Assert.True(bobbed);
	}

	[Fact]
	public void Menu_shows_the_banner_and_admob_the_race_hides_it_and_share_shares_the_store_link()
	{
		Host.Load(0);
		Assert.True(AdsManager.bannerShown);
		// Host.Load cleared the list, so the menu asks Admob and nothing else.
		Assert.Equal(new[] { "Admob" }, AdsManager.asked);
		Scene.Press("share");
		Assert.Contains("https://play.google.com/store/apps/details?id=", SocialNetworks.shared);
		Host.Load(1, 1);
		// Loading the race hides the banner that the menu showed.
		Assert.False(AdsManager.bannerShown);
	}
}
