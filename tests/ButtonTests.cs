/*
 * Drives the in-race pause and resume buttons, the replay button and a hand-built ButtonController
 * through simulated presses, mouse messages and frames. It checks time scale, dialogs, the loaded
 * level, the opened URL and the on-screen layout. Each test starts from Host.Load, which clears
 * PlayerPrefs and the shared statics before building the level.
 */
using UnityEngine;
using Xunit;

public class ButtonTests
{
	[Fact]
	public void Pause_and_resume_buttons_set_time_send_their_message_and_show_in_their_state()
	{
		Host.Load(1, 1);
		// Six seconds puts the race past its four-second countdown and past the five-second mark
		// after which the pause button shows.
		Host.At(6);
		GUITexture pause = Scene.Find("Pause_button").GetComponent<GUITexture>();
		GUITexture resume = Scene.Find("resume_button").GetComponent<GUITexture>();
		Assert.True(pause.enabled);
		Scene.Press("Pause_button");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Host.Shown("pause_dialog_box"));
		Assert.False(pause.enabled);
		Assert.True(resume.enabled);
		Scene.Press("resume_button");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Host.Shown("pause_dialog_box"));
		Assert.True(pause.enabled);
	}

	[Fact]
	public void Load_scene_and_open_url_buttons_act_on_release()
	{
		Host.Load(1, 1);
		Host.At(6);
		Scene.Press("Pause_button");
		Scene.Press("replay_button");
		Assert.Equal(1, Application.loadedLevel);
		// Less than a tenth of a second since load shows that the level was loaded again, not just
		// resumed.
		Assert.True(Time.timeSinceLevelLoad < 0.1f);
		ButtonController link = new GameObject("more_games").AddComponent<ButtonController>();
		link.action = ButtonController.ButtonActions.OpenURL;
		link.SceneNameOrURL = "https://example.com/more";
		link.gameObject.SendMessage("OnMouseDown");
		// Nothing is opened on press; the URL goes out only on release.
		Assert.NotEqual(link.SceneNameOrURL, Application.url);
		link.gameObject.SendMessage("OnMouseUp");
		Assert.Equal(link.SceneNameOrURL, Application.url);
	}

	[Fact]
	public void Button_lays_itself_out_from_the_design_size_and_grows_on_hover()
	{
		Host.Load(2);
		Screen.width = 1920;
		Screen.height = 1280;
		ButtonController b = new GameObject("button").AddComponent<ButtonController>();
		b.scale = new Rect(100, 50, 200, 100);
		Scene.Step();
		GUITexture t = b.GetComponent<GUITexture>();
		// At 1920 wide the layout is twice the design numbers: width 200 becomes 400, and x 100
		// becomes 200 pixels, held as 200/1920 of the screen.
		Assert.Equal(400, t.pixelInset.width, 3);
		Assert.Equal(200f / 1920, b.transform.position.x, 5);
		Assert.Equal(100f / 1280, b.transform.position.y, 5);
		b.gameObject.SendMessage("OnMouseEnter");
		Scene.Step();
		// Hover grows the width by a tenth, 400 to 440, and shifts x by -20, half the growth, so
		// the button stays centred horizontally.
		Assert.Equal(440, t.pixelInset.width, 3);
		Assert.Equal(-20, t.pixelInset.x, 3);
		b.gameObject.SendMessage("OnMouseExit");
		Scene.Step();
		Assert.Equal(400, t.pixelInset.width, 3);
	}
}
