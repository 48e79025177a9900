/*
 * Builds single game components on bare GameObjects in level 2 and drives them through frames and
 * sent messages. The parts covered are traffic spawning, overtake scoring with popup labels,
 * interstitial and Leadbolt ad calls, wheel alignment with skid marks, and the birds, blink and
 * caar scripts. Public fields are filled in by hand before the frames run. Statics that outlive a
 * test, such as PlayerCar_Script.IsCrashed, playads and AdController, are set or cleared inside
 * the test.
 */
using System;
using System.Linq;
using com.example.googleplayplugin;
using UnityEngine;
using Xunit;

public class PartsTests
{
	[Fact]
	public void Traffic_spawns_in_lanes_at_the_far_clip_more_often_as_difficulty_rises_and_none_after_a_crash()
	{
		Host.Load(2);
		TrafficManager t = new GameObject("traffic").AddComponent<TrafficManager>();
		t.mainCamera = new GameObject("camera").AddComponent<Camera>();
		t.Player = new GameObject("player").transform;
		t.Player.position = new Vector3(0, 0, 100);
		t.xAxisLanes = new[] { -3f, 3f };
		t.cars = new[] { GameObject.Prefab("Truck") };
		// Setting min and max to the same 6 fixes the base gap between spawns, so the counts below
		// carry only a one-car margin.
		t.MinTimeSpan = t.MaxTimeSpan = 6;
		t.levelTimeSpan = 0.5f;
		Scene.Run(30);
		GameObject[] first = Engine.objects.Where(o => o.name == "Truck(Clone)").ToArray();
		Assert.InRange(first.Length, 9, 10);
		Assert.All(first, c => Assert.Contains(c.transform.position.x, t.xAxisLanes));
		// 1100 is the player's z of 100 plus the camera's far clip plane, which defaults to 1000
		// in Unity.
		Assert.All(first, c => Assert.Equal(1100, c.transform.position.z));
		Scene.Run(30);
		// The second 30 seconds spawn 14 to 15 more cars, against 9 to 10 before, as difficulty
		// rises.
		Assert.InRange(Engine.objects.Count(o => o.name == "Truck(Clone)") - first.Length, 14, 15);
		PlayerCar_Script.IsCrashed = true;
		int count = Engine.objects.Count;
		// Once IsCrashed is set, ten more seconds add no objects.
		Scene.Run(10);
		Assert.Equal(count, Engine.objects.Count);
	}

	[Theory]
	[InlineData(typeof(Score), 200)]
	[InlineData(typeof(Score1), 200)]
	[InlineData(typeof(Score_distant), 100)]
	[InlineData(typeof(distant_script2), 100)]
	public void An_opponent_overtaken_adds_to_the_score_and_pops_up_a_rising_fading_label(Type script, int points)
	{
		Host.Load(2);
		// The pop prefab gets a Renderer and a Popup so that its clone can rise and fade.
		GameObject pop = GameObject.Prefab("pop");
		pop.AddComponent<Renderer>();
		pop.AddComponent<Popup>();
		Component trigger = new GameObject("trigger").AddComponent(script);
		// Reflection finds the one public TextMesh field of each score script and points it at the
		// prefab's TextMesh; Single fails the test if there is none or more than one.
		script.GetFields().Single(f => f.FieldType == typeof(TextMesh)).SetValue(trigger, pop.AddComponent<TextMesh>());
		GameObject car = new GameObject("car");
		// An untagged collider must not score.
		trigger.gameObject.SendMessage("OnTriggerEnter", car.AddComponent<Collider>());
		Assert.Equal(0, PlayerPrefs.GetInt("score"));
		car.tag = "opponent";
		trigger.gameObject.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
		trigger.gameObject.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
		// The same car entering twice scores twice: for Score, 2 × 200 = 400.
		Assert.Equal(2 * points, PlayerPrefs.GetInt("score"));
		GameObject label = Scene.Find("pop(Clone)");
		Assert.Equal("+" + points, label.GetComponent<TextMesh>().text);
		float y = label.transform.position.y;
		Scene.Run(1);
		// After one second the label has risen and its alpha has dropped below 1.
		Assert.True(label.transform.position.y > y);
		Assert.True(label.GetComponent<Renderer>().material.color.a < 1);
		Scene.Run(1.1f);
		// By 2.1 seconds the label is destroyed; Unity's bool conversion of a destroyed object
		// gives false.
		Assert.False(label);
	}

	[Fact]
	public void Admob_shows_one_interstitial_once_loaded_and_leadbolt_loads_at_start_and_after_a_failure()
	{
		Host.Load(2);
		// playads and AdController hold their state in statics, so they are reset before the
		// components are added.
		playads.requested = null;
		playads.shown = 0;
		AdController.asked.Clear();
		GameObject ads = new GameObject("ads");
		ads.AddComponent<AdmobInterstitial>();
		ads.AddComponent<CallLeadbolt>();
		ads.AddComponent<LeadboltAd>();
		// The interstitial is requested as soon as the component is added, before any frame runs.
		Assert.Equal(AdmobInterstitial.InterUnit_Id, playads.requested);
		Scene.Run(1);
		// After a second it has loaded and is shown exactly once.
		Assert.Equal(1, playads.shown);
		Assert.Equal("YOUR_LEADBOLT_SECTION_ID", AdController.sectionId);
		Assert.Equal(AdController.TYPE_DISPLAY, AdController.type);
		// Leadbolt first caches an ad and then loads one.
		Assert.Equal(new[] { "loadAdToCache", "loadAd" }, AdController.asked);
		ads.SendMessage("onModuleFailedEvent");
		// A failure repeats both calls, taking the count from 2 to 4.
		Assert.Equal(4, AdController.asked.Count);
	}

	[Fact]
	public void Wheel_follows_its_collider_turns_with_rpm_and_leaves_skid_marks_on_slip()
	{
		Host.Load(2);
		WheelCollider c = new GameObject("collider").AddComponent<WheelCollider>();
		c.transform.position = new Vector3(1, 2, 3);
		c.suspensionDistance = 0.5f;
		c.rpm = 50;
		WheelAlignment_Script2 wheel = new GameObject("wheel").AddComponent<WheelAlignment_Script2>();
		wheel.CorrespondingCollider = c;
		wheel.SlipPrefab = GameObject.Prefab("skid");
		c.groundHit.sidewaysSlip = 2;
		Scene.Step();
		Scene.Step();
		// The wheel sits at the collider's y minus its suspension distance: 2 − 0.5 = 1.5.
		Assert.Equal(1.5f, wheel.transform.position.y, 4);
		Assert.Equal(10, wheel.transform.rotation.eulerAngles.x, 2);
		// A sideways slip of 2 leaves no mark but −2.5 does, so the mark depends on the slip's
		// size past a point between 2 and 2.5, whatever its sign.
		Assert.Null(Scene.Find("skid(Clone)"));
		c.groundHit.sidewaysSlip = -2.5f;
		Scene.Step();
		Assert.NotNull(Scene.Find("skid(Clone)"));
	}

	[Fact]
	public void Birds_sing_for_a_car_blink_shows_part_of_each_cycle_and_caar_restores_time()
	{
		Host.Load(2);
		GameObject birds = new GameObject("birds");
		AudioSource song = birds.AddComponent<AudioSource>();
		birds.AddComponent<birds_sounds>().birds = new AudioClip { name = "birds" };
		GameObject car = new GameObject("car") { tag = "carr" };
		birds.SendMessage("OnTriggerEnter", car.AddComponent<Collider>());
		// A collider tagged carr makes birds_sounds play its clip once.
		Assert.Equal(new[] { "birds" }, song.played);
		GUITexture texture = new GameObject("blink").AddComponent<GUITexture>();
		texture.gameObject.AddComponent<blink>().yourGUITexture = texture;
		int shown = 0;
		for (int i = 0; i < 100; i++)
		{
			Scene.Step();
			shown += texture.enabled ? 1 : 0;
		}
		// 38 of 100 frames shown means the texture is enabled for only part of each blink cycle.
		Assert.Equal(38, shown);
		Time.timeScale = 0;
		new GameObject("caar").AddComponent<caar>();
		Scene.Step();
		// caar sets the time scale back from 0 to 1 on its first frame.
		Assert.Equal(1, Time.timeScale);
	}
}
