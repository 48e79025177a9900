// The start: a short console host that does the engine's part, and no more. It builds each level's
// objects as the scene would hold them (names, positions, speeds and blank placeholders), runs
// frames on the engine stand-in in stubs/UnityEngine, delivers the touches and the finish and
// status triggers, and prints what the screen shows. It holds no game rule.
//   dotnet run --project example -- single_race|time_beat|knock_out [boost]
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Public fields keep the level's key objects for the tests; other objects are reached by name
/// through Find.
/// </summary>
public static class Scene
{
	public static GameObject menu, car, status, finish;

	public static void Build(int level)
	{
		if (level == 0)
			Menu();
		else if (level == 1)
			Race();
	}

	static void Menu()
	{
		// Yaw 150 sits midway in the 120 to 180 sweep that MenuTests checks.
		new GameObject("Main Camera").AddComponent<MianCameraScript>().transform.rotation = Quaternion.Euler(0, 150, 0);
		menu = new GameObject("menu");
		// Marked as playing so that muting has music to pause.
		menu.AddComponent<AudioSource>().isPlaying = true;
		menu.AddComponent<adss>();
		main_menu m = menu.AddComponent<main_menu>();
		m.sound_on = Button("sound_on", menu, "sound_onn");
		m.sound_off = Button("sound_off", menu, "sound_offf");
		m.play = Button("play", menu, "play_but");
		m.help_button = Button("help_button", menu, "help");
		m.share = Button("share", menu, "share");
		// Main presses a race button by name, so the command-line race must be one of these three.
		foreach (string race in new[] { "single_race", "time_beat", "knock_out" })
			Button(race, menu, race);
		Blanks(m);
	}

	static void Race()
	{
		// Read before building: mode 3 moves the finish line from 301 to 816.46.
		int mode = PlayerPrefs.GetInt("mode");
		// Step and the tests find the player's car by this exact name.
		car = new GameObject("CAr");
		car.transform.position = new Vector3(-38.8f, 11.4f, -1089.5f);
		car.AddComponent<Rigidbody>();
		car.AddComponent<AudioSource>();
		car.AddComponent<Collider>();
		PlayerCar_Script p = car.AddComponent<PlayerCar_Script>();
		p.myskin = new GUISkin { customStyles = new[] { new GUIStyle(), new GUIStyle(), new GUIStyle(), new GUIStyle() } };
		GameObject crashed = GameObject.Prefab("crashed");
		crashed.AddComponent<Renderer>();
		crashed.AddComponent<Popup>();
		p.crashed = crashed.AddComponent<TextMesh>();
		p.main = Button("main", car, "main_menu");
		p.main2 = Button("main2", car, "main_menu");
		p.main_button = Button("main_button", car, "main_menu");
		p.next = Button("next", car, "next_func");
		p.retry = Button("retry", null, "race", ButtonController.ButtonActions.LoadScene);
		p.retry2 = Button("retry2", null, "race", ButtonController.ButtonActions.LoadScene);
		p.replay_button = Button("replay_button", null, "race", ButtonController.ButtonActions.LoadScene);
		p.Pause_button = Button("Pause_button", car, "ShowPauseDialog", ButtonController.ButtonActions.PauseGame);
		p.resume_button = Button("resume_button", car, "resume", ButtonController.ButtonActions.ResumeGame);
		// This comes after the buttons are set, since Blanks fills only fields that are still
		// null.
		Blanks(p);

		tracks t = new GameObject("tracks").AddComponent<tracks>();
		t.Track = new[] { GameObject.Prefab("Road") };
		t.finalTrack = new GameObject("final_track");
		object_handler h = new GameObject("object_handler").AddComponent<object_handler>();
		h.car1 = Rival<double_cabin>("Car5B", 70);
		h.car2 = Rival<Car5A>("Car5A", 75);
		h.car3 = Rival<Car3A>("Car3A", 65);
		h.car4 = Rival<Car2B>("Car2B", 55);
		h.car5 = Rival<Car2A>("Car2A", 45);
		h.Hurdles2 = GameObject.Prefab("Hurdles2");
		h.boxes = GameObject.Prefab("Box1");
		float line = mode == 3 ? 816.46f : 301;
		status = new GameObject("status");
		// Ten units short of the finish, so a car meets status first; when both are crossed in one
		// frame, Step still sends status first.
		status.transform.position = new Vector3(0, 0, line - 10);
		status.AddComponent<status>();
		finish = new GameObject("finish");
		finish.transform.position = new Vector3(0, 0, line);
		finish.AddComponent<finale_trigg>();
		new GameObject("gamePlayAds").AddComponent<gamePlayAds>();
		new GameObject("adss").AddComponent<adss>();
	}

	static GameObject Button(string name, GameObject target, string message, ButtonController.ButtonActions action = ButtonController.ButtonActions.CallFuntion)
	{
		GameObject go = new GameObject(name);
		ButtonController b = go.AddComponent<ButtonController>();
		b.action = action;
		b.doAdditionalWork = true;
		b.ClassReference = target;
		b.SceneNameOrURL = message;
		return go;
	}

	static GameObject Rival<T>(string name, float maxSpeed) where T : double_cabin
	{
		GameObject go = GameObject.Prefab(name);
		go.AddComponent<Collider>();
		go.AddComponent<T>().maxSpeed = maxSpeed;
		return go;
	}

	// Fills the script's empty object, texture and clip fields with blanks named after them.
	static void Blanks(MonoBehaviour script)
	{
		// GetFields without flags returns public fields, static ones included.
		foreach (FieldInfo f in script.GetType().GetFields())
			if (f.GetValue(script) == null && (f.FieldType == typeof(GameObject) || f.FieldType == typeof(Texture) || f.FieldType == typeof(AudioClip)))
			{
				UnityEngine.Object blank = f.FieldType == typeof(GameObject) ? new GameObject(f.Name) : (UnityEngine.Object)Activator.CreateInstance(f.FieldType);
				blank.name = f.Name;
				f.SetValue(script, blank);
			}
	}

	public static GameObject Find(string name)
	{
		// The first match, or null; Press on a missing name throws.
		return Engine.objects.FirstOrDefault(o => o.name == name);
	}

	// A press and release, as the engine sends them to a GUI button under a touch.
	public static void Press(string button)
	{
		Find(button).SendMessage("OnMouseDown");
		Find(button).SendMessage("OnMouseUp");
		Step();
	}

	// Runs one frame, then sends OnTriggerEnter to each trigger that a car crossed in it.
	public static void Step()
	{
		// Objects created during the frame are checked only from the next Step.
		Dictionary<GameObject, float> before = Engine.objects.Where(o => o.name == "CAr" || o.GetComponent<double_cabin>() != null)
			.ToDictionary(o => o, o => o.transform.position.z);
		Engine.Frame();
		foreach (KeyValuePair<GameObject, float> c in before)
			foreach (GameObject trigger in new[] { status, finish })
				if (trigger && c.Key && c.Value < trigger.transform.position.z && c.Key.transform.position.z >= trigger.transform.position.z)
					trigger.SendMessage("OnTriggerEnter", c.Key.GetComponent<Collider>());
	}

	public static void Run(float seconds)
	{
		// Runs ceil(seconds / frameTime) frames: with a frame time of 0.25, Run(1) takes 4 and
		// Run(1.1f) takes 5.
		for (int i = 0; i < seconds / Engine.frameTime; i++)
			Step();
	}
}

public static class Program
{
	public static void Main(string[] args)
	{
		string race = args.Length > 0 ? args[0] : "single_race";
		Engine.levels = new[] { "menu", "race" };
		Engine.loadLevel = Scene.Build;
		Engine.Load(0);
		Scene.Run(1);
		Console.WriteLine("menu: " + Shown());
		Scene.Press("play");
		Console.WriteLine("play: " + Shown());
		Scene.Press(race);
		// The boost button's area, in touch coordinates (from the bottom left).
		Touch boost = new Touch { position = new Vector2(Screen.width * .9f, Screen.height * .15f), phase = TouchPhase.Stationary };
		Input.touches = args.Contains("boost") ? new[] { boost } : new Touch[0];
		// Stops once timeScale reaches 0, as pause, game over and level complete do, or after 3600
		// frames.
		for (int second = 0, i = 0; i < 3600 && Time.timeScale > 0; i++)
		{
			Scene.Step();
			if (Time.timeSinceLevelLoad >= second + 1)
				Console.WriteLine(++second + "s: " + string.Join(" ", GUI.shown));
		}
		Console.WriteLine("result: " + Shown());
		Console.WriteLine("crash text: " + Scene.car.GetComponent<PlayerCar_Script>().crashed.text);
		Console.WriteLine("best score: " + PlayerPrefs.GetInt("best_score"));
		Console.WriteLine("ads asked: " + string.Join(", ", AdsManager.asked) + "; banner " + (AdsManager.bannerShown ? "shown" : "hidden"));
	}

	// The dialogs and buttons up on the screen.
	static string Shown()
	{
		string[] names = { "title", "play", "select_race", "quit_dialog", "you_win", "you_lose", "level_comp", "GameOver_menu", "pause_dialog_box" };
		return string.Join(", ", names.Where(n => Scene.Find(n) && Scene.Find(n).activeSelf));
	}
}
