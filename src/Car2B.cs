using UnityEngine;

/// <summary>
/// Knock-out rival, object_handler's car4: it drives as double_cabin does, publishes its own z
/// and brakes once finale_trigg.game_lose3 is set.
/// </summary>
[System.Serializable]
public class Car2B : double_cabin {
	public static new float VehiclePosition;

	protected override bool finished () {
		return finale_trigg.game_lose3;
	}

	protected override void publish (float z) {
		VehiclePosition = z;
	}
}
