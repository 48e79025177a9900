/*
 * Drives the main menu. Start seeds first-run prefs, applies the saved sound setting to the
 * toggles and the listener volume, and hides race selection and the quit dialog. UI callbacks
 * switch between the title buttons and race selection, toggle sound, show help or the quit dialog,
 * and store a mode before loading scene 1. Update handles the escape key, either leaving race
 * selection or alternately opening and closing the quit dialog, and opens race selection whenever
 * PlayerCar_Script.main_bool is set.
 */
using UnityEngine;

[System.Serializable]
public class main_menu : MonoBehaviour
{
	bool isQuit;
	bool help_bool;
	public GameObject quit_dialog;
	public GameObject gui_dia;			//Normal ui
	public GameObject sound_on;
	public GameObject sound_off;
	public GameObject play;
	public GameObject more_games;
	public GameObject help_button;
	public GameObject share;
	public Texture help_screen;
	private Rect HelpRect;
	public GameObject select_race;
	public GameObject title;
	public bool play_bool;
	
	public int bool1;
	public AudioClip menu_click;
	public main_menu()
	{
	}
	
	public virtual void Start()
	{
		// A missing FirstTime key reads as 0, so sound defaults to on (1) only on the first
		// launch; later launches keep the saved value.
		if (PlayerPrefs.GetInt("FirstTime") == 0)
		{
			PlayerPrefs.SetInt("FirstTime",1);
			PlayerPrefs.SetInt("sound",1);
		}
		bool1 = 0;
		Time.timeScale = 1;
		play_bool = false;
		PlayerCar_Script.gameStart = false;
		select_race.SetActive(false);
		gui_dia.SetActive(true);
		quit_dialog.SetActive(false);
		help_bool = false;
		isQuit = false;
		int sound = PlayerPrefs.GetInt("sound");
		if(sound == 1)
		{
			sound_on.SetActive(true);
			sound_off.SetActive(false);
		}
		else if (sound == 0)
		{
			sound_on.SetActive(false);
			sound_off.SetActive(true);
			audio.Pause();
		}
		
		if (sound == 1)
			AudioListener.volume = 1;
		else if (sound == 0)
			AudioListener.volume = 0;
	}
	
	public virtual void Update()
	{
		if(PlayerCar_Script.main_bool)
		{
			play_but();
		}
		if(help_bool == false)
		{
			if(Input.GetKeyDown("escape"))
			{
				if(play_bool )
				{
					back12();
				}
				else
				{
					// bool1 counts escape presses: odd counts open the quit dialog, and even
					// counts call no(), which also resets the count to 0.
					bool1++;
					if(bool1 % 2 == 1)
					{
						isQuit = true;
					}
					else
					{
						no();
					}
				}
			}
			// isQuit stays true until no() clears it, so the dialog is re-shown every frame while
			// it is set.
			if(isQuit == true)
			{
				gui_dia.SetActive(false);
				quit_dialog.SetActive(true);
			}
		}
	}
	
	public virtual void play_but()
	{
		play_bool = true;
		play.SetActive(false);
		more_games.SetActive(false);
		share.SetActive(false);
		help_button.SetActive(false);
		select_race.SetActive(true);
		title.SetActive(false);
	}
	
	public virtual void OnGUI()
	{
		if(help_bool == true)
		{
			GUI.DrawTexture( new Rect (0,0,Screen.width,Screen.height),help_screen);
			HelpRect = new Rect(0,0,Screen.width , Screen.width);
			foreach (Touch t in Input.touches)
			{
				if(t.phase != TouchPhase.Canceled && t.phase != TouchPhase.Ended)
				{
					// Touch positions count y from the bottom and GUI coordinates from the top, so
					// y is flipped before the hit test.
					Vector2 touch_pos = new Vector2(t.position.x,Screen.height - t.position.y);
					if(HelpRect.Contains(touch_pos))
					{
						help_bool = false;
					}
				}
			}
		}
		else
		{
			// While help and the quit dialog are off this runs every OnGUI call and keeps
			// resetting the toggles from the saved sound setting.
			if(isQuit == false)
				back();
		}
	}
	
	public virtual void no()
	{
		print("nnnooooooo");
		isQuit = false;
		bool1 = 0;
		quit_dialog.SetActive(false);
		gui_dia.SetActive(true);
	}
	
	public virtual void yes()
	{
		print("yesssss");
		Application.Quit();
	}
	
	public virtual void help()
	{
		help_bool = true;
		gui_dia.SetActive(false);
		sound_on.SetActive(false);
		sound_off.SetActive(false);
	}
	
	public virtual void back()
	{
		gui_dia.SetActive(true);
		help_bool = false;
		int sound = PlayerPrefs.GetInt("sound");
		if(sound == 0)
		{
			sound_on.SetActive(false);
			sound_off.SetActive(true);
		}
		else if (sound == 1)
		{
			sound_on.SetActive(true);
			sound_off.SetActive(false);
		}
	}
	
	public virtual void sound_onn()
	{
		print("onnn");
		sound_on.SetActive(false);
		sound_off.SetActive(true);
		PlayerPrefs.SetInt("sound",0);
		PlayerPrefs.Save();
		audio.Stop();
	}
	
	public virtual void sound_offf()
	{
		print("off");
		sound_on.SetActive(true);
		sound_off.SetActive(false);
		PlayerPrefs.SetInt("sound",1);
		PlayerPrefs.Save();
		audio.Play();
		int sound = PlayerPrefs.GetInt("sound");
		print("value" + sound);
		if(sound == 1)
			AudioListener.volume = 1;
		else if (sound == 0)
			AudioListener.volume = 0;
	}
	
	public virtual void single_race()
	{
		// Stores mode 1 and loads scene index 1; time_beat and knock_out do the same with modes 2
		// and 3.
		PlayerPrefs.SetInt("mode",1);
		PlayerPrefs.Save();
		Application.LoadLevel(1);
	}
	
	
	public virtual void time_beat()
	{
		PlayerPrefs.SetInt("mode",2);
		PlayerPrefs.Save();
		Application.LoadLevel(1);
	}
	
	
	public virtual void knock_out()
	{
		PlayerPrefs.SetInt("mode",3);
		PlayerPrefs.Save();
		Application.LoadLevel(1);
		PlayerPrefs.SetInt("k_level",5);
	}
	
	public virtual void back12()
	{
		play.SetActive(true);
		more_games.SetActive(true);
		share.SetActive(true);
		help_button.SetActive(true);
		select_race.SetActive(false);
		title.SetActive(true);
		play_bool = false;
		// Clearing main_bool stops Update from calling play_but on the next frame, which would
		// otherwise reopen race selection straight away.
		PlayerCar_Script.main_bool = false;
	}
}
