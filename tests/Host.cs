using UnityEngine;
using Xunit;

// The game keeps its state in statics and PlayerPrefs.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts each test as a fresh launch would, and loads the level through the example's builder.
public static class Host
{
	public static void Load(int level, int mode = 0, int k_level = 0)
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("mode", mode);
		PlayerPrefs.SetInt("k_level", k_level);
		Input.touches = new Touch[0];
		Input.acceleration = Vector3.zero;
		Time.timeScale = 1;
		Screen.width = 960;
		Screen.height = 640;
		AdsManager.asked.Clear();
		PlayerCar_Script.main_bool = false;
		PlayerCar_Script.IsCrashed = false;
		Engine.levels = new[] { "menu", "race" };
		Engine.loadLevel = Scene.Build;
		Engine.Load(level);
		Scene.Step();
	}

	// Runs frames until the given time since the level loaded, or a minute of frozen frames.
	public static void At(float seconds)
	{
		for (int i = 0; i < 1800 && Time.timeSinceLevelLoad < seconds; i++)
			Scene.Step();
	}

	public static void Escape()
	{
		Input.keys.Add(KeyCode.Escape);
		Scene.Step();
	}

	// A held touch at a point given from the top left, as the GUI measures.
	public static void Touch(float x, float y)
	{
		Input.touches = new[] { new Touch { position = new Vector2(x, Screen.height - y), phase = TouchPhase.Stationary } };
	}

	public static bool Shown(string name)
	{
		return Scene.Find(name).activeSelf;
	}

	public static PlayerCar_Script Car
	{
		get { return Scene.car.GetComponent<PlayerCar_Script>(); }
	}
}
