/*
 * Plays the race scene through Host.Load(1, mode, k_level), where mode 1 is a single race, 2 a
 * timed race and 3 knock-out. It checks layout, countdown, driving, HUD, positions, finishes,
 * crashes, pause and ads. Host.At advances to a time measured from level load, while Scene.Run
 * adds seconds of frames. Collisions and triggers are sent as messages to the car, the finish and
 * the status object. Results are read from scene objects, GUI.shown and the static flags on
 * PlayerCar_Script and finale_trigg.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests
{
	static Collider Of(string name)
	{
		return Scene.Find(name).GetComponent<Collider>();
	}

	static string[] Rivals()
	{
		// Rivals are the objects carrying double_cabin; their names lose (Clone) and are sorted,
		// so comparisons do not depend on spawn order.
		return Engine.objects.Where(o => o.GetComponent<double_cabin>()).Select(o => o.name.Replace("(Clone)", "")).OrderBy(n => n).ToArray();
	}

	[Theory]
	[InlineData(1, 4)]
	[InlineData(3, 6)]
	public void Track_lays_road_pieces_a_stride_apart_and_the_final_piece_one_stride_on(int mode, int pieces)
	{
		Host.Load(1, mode, 5);
		float[] z = Engine.objects.Where(o => o.name == "Road(Clone)").Select(o => o.transform.position.z).ToArray();
		// A single race lays 4 road pieces and knock-out lays 6.
		Assert.Equal(pieces, z.Length);
		for (int i = 1; i < z.Length; i++)
			Assert.Equal(257.65f, z[i] - z[i - 1], 2);
		// final_track sits one more 257.65 stride past the last road piece.
		Assert.Equal(z[z.Length - 1] + 257.65f, Scene.Find("final_track").transform.position.z, 2);
	}

	[Theory]
	[InlineData(1, 0, "Car5B", 13, 0)]
	[InlineData(2, 0, "", 0, 0)]
	[InlineData(3, 5, "Car2A Car2B Car3A Car5A", 2, 4)]
	[InlineData(3, 4, "Car2B Car3A Car5A", 4, 4)]
	[InlineData(3, 3, "Car3A Car5A", 6, 4)]
	[InlineData(3, 2, "Car5A", 8, 4)]
	public void Level_spawns_hurdles_boxes_and_rivals_by_mode_and_k_level(int mode, int k_level, string rivals, int hurdles, int boxes)
	{
		// Each step down in k_level drops the first rival in name order and adds two hurdles: 2 at
		// k_level 5, 4 at 4, 6 at 3 and 8 at 2.
		Host.Load(1, mode, k_level);
		Assert.Equal(rivals, string.Join(" ", Rivals()));
		Assert.Equal(hurdles, Engine.objects.Count(o => o.name == "Hurdles2(Clone)"));
		Assert.Equal(boxes, Engine.objects.Count(o => o.name == "Box1(Clone)"));
	}

	[Fact]
	public void Countdown_shows_three_two_one_go_then_starts_and_shows_pause_after_5s()
	{
		Host.Load(1, 1);
		string[] images = { "[three]", "[two]", "[one]", "[go]" };
		for (int i = 0; i < 4; i++)
		{
			// gameStart stays false until go; each second's image has been drawn by the end of
			// that second, with go at four.
			Assert.False(PlayerCar_Script.gameStart);
			Host.At(i + 1);
			Assert.Contains(images[i], GUI.shown);
		}
		Assert.True(PlayerCar_Script.gameStart);
		// The race starts with go, but the pause button stays hidden until after five seconds.
		Assert.False(Host.Shown("Pause_button"));
		Host.At(5.1f);
		Assert.True(Host.Shown("Pause_button"));
	}

	[Fact]
	public void Car_speeds_up_to_max_brakes_and_boosts_on_touches_and_steers_by_tilt()
	{
		Host.Load(1, 2);
		Host.At(30);
		PlayerCar_Script p = Host.Car;
		// By 30 seconds the car is at top speed, within 0.2.
		Assert.InRange(p.currentSpeed, p.maxSpeed, p.maxSpeed + 0.2f);
		Transform car = Scene.car.transform;
		float z = car.position.z;
		Scene.Step();
		float cruise = car.position.z - z;
		// A touch at 90% across and 85% down from the top boosts: the next frame covers more than
		// 1.9 times the cruising distance.
		Host.Touch(Screen.width * .9f, Screen.height * .85f);
		z = car.position.z;
		Scene.Step();
		Assert.True(car.position.z - z > 1.9f * cruise);
		Assert.Contains("[boost2]", GUI.shown);
		// A touch at (300, 300) brakes; one second later the speed is more than 8 below max.
		Host.Touch(300, 300);
		Host.At(31);
		Assert.True(p.currentSpeed < p.maxSpeed - 8);
		Input.touches = new Touch[0];
		// A rightward tilt of 0.5 moves the car toward +x within one frame.
		Input.acceleration = new Vector3(0.5f, 0, 0);
		float x = car.position.x;
		Scene.Step();
		Assert.True(car.position.x > x);
	}

	[Fact]
	public void Hud_shows_distance_position_score_timer_and_speedometer()
	{
		Host.Load(1, 1);
		Assert.Contains("1390", GUI.shown);
		Host.At(10);
		// The HUD shows 301 minus the player's position, and 2/2 counts the two cars of a single
		// race.
		Assert.Contains((301 - PlayerCar_Script.PlayerPosition).ToString(), GUI.shown);
		Assert.Contains("2/2", GUI.shown);
		// The needle angle is the speed cut to an int, times 2.9, minus 180: a speed of 100 gives
		// 110.
		Assert.Contains("[NEEDLE turned " + ((int)Host.Car.currentSpeed * 2.9f - 180f).ToString("0") + "]", GUI.shown);
		Host.Load(1, 2);
		Assert.Equal(new[] { "0", "25" }, GUI.shown.Where(l => !l.StartsWith("[")));
		Host.Load(1, 3, 4);
		Assert.Contains("1908", GUI.shown);
		// Knock-out at k_level 4 has three rivals, so the position reads out of 4.
		Assert.Contains(GUI.shown, l => l.EndsWith("/4"));
	}

	[Theory]
	[InlineData(5, "Car2A", 5)]
	[InlineData(5, "Car3A", 3)]
	[InlineData(4, "Car2B", 4)]
	[InlineData(3, "none", 1)]
	[InlineData(2, "Car5A", 2)]
	public void Knock_out_position_counts_from_the_slowest_rival_ahead(int k_level, string ahead, int pos)
	{
		Host.Load(1, 3, k_level);
		Host.At(4);
		foreach (GameObject rival in Engine.objects.Where(o => o.GetComponent<double_cabin>()))
			rival.transform.position = Scene.car.transform.position + new Vector3(0, 0, rival.name.StartsWith(ahead) ? 100 : -100);
		Scene.Step();
		Scene.Step();
		// The position follows which rival is in front: Car2A gives 5, Car2B 4, Car3A 3, Car5A 2,
		// and none in front gives 1.
		Assert.Equal(pos, PlayerCar_Script.pos);
	}

	[Fact]
	public void Rivals_speed_up_to_max_publish_their_z_and_each_brakes_after_its_own_finish()
	{
		Host.Load(1, 3, 5);
		Host.At(25);
		foreach (double_cabin rival in Engine.objects.Select(o => o.GetComponent<double_cabin>()).Where(r => r))
			Assert.InRange(rival.currentSpeed, rival.maxSpeed, rival.maxSpeed + 0.2f);
		// Each rival class publishes its z in a static VehiclePosition.
		float[] published = { Car2A.VehiclePosition, Car2B.VehiclePosition, Car3A.VehiclePosition, Car5A.VehiclePosition };
		string[] names = { "Car2A(Clone)", "Car2B(Clone)", "Car3A(Clone)", "Car5A(Clone)" };
		for (int i = 0; i < 4; i++)
			Assert.InRange(Scene.Find(names[i]).transform.position.z - published[i], 0, 3);
		for (int i = 0; i < 4; i++)
		{
			Scene.finish.SendMessage("OnTriggerEnter", Of(names[i]));
			Scene.Run(1);
			for (int j = 0; j < 4; j++)
				Assert.Equal(j <= i, Scene.Find(names[j]).GetComponent<double_cabin>().currentSpeed <= 0);
		}
	}

	[Theory]
	[InlineData(1, 0, false, "you_win")]
	[InlineData(1, 0, true, "you_lose")]
	[InlineData(2, 0, false, "you_win")]
	[InlineData(3, 2, false, "you_win")]
	[InlineData(3, 4, false, "level_comp")]
	[InlineData(3, 4, true, "loose")]
	public void Finish_outcome_by_mode_and_arrival(int mode, int k_level, bool behind, string outcome)
	{
		Host.Load(1, mode, k_level);
		// Behind puts the player last, at pos k_level; otherwise the player is first.
		PlayerCar_Script.pos = behind ? k_level : 1;
		Scene.status.SendMessage("OnTriggerEnter", Of("CAr"));
		if (behind && mode == 1)
			Scene.finish.SendMessage("OnTriggerEnter", Of("Car5B(Clone)"));
		Scene.finish.SendMessage("OnTriggerEnter", Of("CAr"));
		// game_win is set on every finish; the other flags say which result it was.
		Assert.True(finale_trigg.game_win);
		Assert.Equal(outcome, finale_trigg.you_win ? "you_win" : finale_trigg.you_lose ? "you_lose" : finale_trigg.level_comp ? "level_comp" : finale_trigg.loose ? "loose" : "");
		Scene.Run(3);
		// Only a knock-out loss spawns the crashed object within three seconds.
		Assert.Equal(outcome == "loose" ? 1 : 0, Engine.objects.Count(o => o.name == "crashed(Clone)"));
	}

	[Fact]
	public void Level_complete_freezes_a_second_later_and_next_lowers_k_level()
	{
		Host.Load(1, 3, 4);
		Host.At(6);
		Scene.finish.SendMessage("OnTriggerEnter", Of("CAr"));
		Scene.Step();
		// Completing a knock-out level shows level_comp and next, and time runs on for about a
		// second before freezing.
		Assert.True(Host.Shown("level_comp"));
		Assert.True(Host.Shown("next"));
		Assert.Equal(1, Time.timeScale);
		Scene.Run(1.1f);
		Assert.Equal(0, Time.timeScale);
		Host.Escape();
		// With the game frozen at level complete, Escape does not open the pause dialog.
		Assert.False(Host.Shown("pause_dialog_box"));
		Assert.Single(Scene.car.GetComponent<AudioSource>().played, "clip");
		Scene.Press("next");
		Scene.Step();
		// next saves k_level one lower, 4 to 3, and the reloaded race has the two rivals set for
		// 3.
		Assert.Equal(3, PlayerPrefs.GetInt("k_level"));
		Assert.Equal(new[] { "Car3A", "Car5A" }, Rivals());
		Assert.False(Host.Shown("level_comp"));
	}

	[Theory]
	[InlineData(500, 700, 700)]
	[InlineData(900, 700, 900)]
	public void Hitting_a_car_ends_the_race_and_keeps_the_larger_best_score(int best, int score, int kept)
	{
		Host.Load(1, 1);
		// best_score is saved before the race and score after the countdown; the crash keeps the
		// larger, so 500 against 700 keeps 700 and 900 against 700 keeps 900.
		PlayerPrefs.SetInt("best_score", best);
		Host.At(4);
		PlayerPrefs.SetInt("score", score);
		Scene.car.SendMessage("OnCollisionEnter", new Collision { gameObject = Scene.Find("Car5B(Clone)") });
		Assert.Equal("Accident", Host.Car.crashed.text);
		Assert.True(PlayerCar_Script.IsCrashed);
		// The game-over menu appears about a second after the crash, and time is then frozen.
		Assert.False(Host.Shown("GameOver_menu"));
		Scene.Run(1.1f);
		Assert.True(Host.Shown("GameOver_menu"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(kept, PlayerPrefs.GetInt("best_score"));
	}

	[Theory]
	[InlineData("Road_Barrier", 0, true)]
	[InlineData("Cube_left", 3, true)]
	[InlineData("Cube_right", 2.9f, false)]
	[InlineData("Box1", 10, false)]
	public void Barriers_end_the_race_and_road_sides_only_at_3_or_more(string hit, float speed, bool ends)
	{
		Host.Load(1, 1);
		Host.At(4);
		Scene.car.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, speed);
		Scene.car.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject(hit) });
		// Road_Barrier ends the race even at speed 0. Cube_left ends it at 3 but Cube_right does
		// not at 2.9, so the road-side limit is 3 inclusive. Box1 does not end it even at 10.
		Assert.Equal(ends, PlayerCar_Script.IsCrashed);
	}

	[Fact]
	public void Timed_race_running_out_of_time_shows_time_over()
	{
		Host.Load(1, 2);
		// The brake touch is held for the whole 40 seconds while the timer runs down to 0.
		Host.Touch(300, 300);
		Host.At(40);
		Assert.Equal(0, Host.Car.time2);
		Assert.Equal("Time Over", Host.Car.crashed.text);
		Assert.True(Host.Shown("GameOver_menu"));
		// The time-out spawns exactly one crashed object.
		Assert.Single(Engine.objects, o => o.name == "crashed(Clone)");
	}

	[Fact]
	public void Escape_after_the_countdown_pauses_and_again_resumes()
	{
		Host.Load(1, 1);
		PlayerPrefs.SetInt("sound", 1);
		Host.Escape();
		// During the countdown, Escape does not pause.
		Assert.False(Host.Shown("pause_dialog_box"));
		Host.At(5.5f);
		Host.Escape();
		Assert.True(Host.Shown("pause_dialog_box"));
		Assert.Equal(0, Time.timeScale);
		// With sound saved on, pausing mutes the listener and resuming sets it back to 1.
		Assert.Equal(0, AudioListener.volume);
		Host.Escape();
		Assert.False(Host.Shown("pause_dialog_box"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void In_race_ads_ask_chartboost_on_pause_leadbolt_on_a_result_heyzap_on_a_crash_once_each()
	{
		Host.Load(1, 1);
		Host.At(6);
		Assert.False(AdsManager.bannerShown);
		Host.Escape();
		Scene.Step();
		// The banner shows one frame after the pause.
		Assert.True(AdsManager.bannerShown);
		Host.Escape();
		Host.Escape();
		Host.Escape();
		Scene.Step();
		// After a second pause, the last resume leaves the banner hidden again.
		Assert.False(AdsManager.bannerShown);
		Scene.finish.SendMessage("OnTriggerEnter", Of("CAr"));
		Scene.Run(0.5f);
		Scene.car.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("Road_Barrier") });
		Scene.Run(0.5f);
		// Each network is asked once, in this order, even though the game was paused twice.
		Assert.Equal(new[] { "Chartboost", "Leadbolt", "Heyzap" }, AdsManager.asked);
	}
}
