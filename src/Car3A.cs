using UnityEngine;

/// <summary>
/// Knock-out rival, object_handler's car3: it drives as double_cabin does, publishes its own z
/// and brakes once finale_trigg.game_lose4 is set.
/// </summary>
[System.Serializable]
public class Car3A : double_cabin {
	public static new float VehiclePosition;

	protected override bool finished () {
		return finale_trigg.game_lose4;
	}

	protected override void publish (float z) {
		VehiclePosition = z;
	}
}
