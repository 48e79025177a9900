using UnityEngine;

/// <summary>
/// Device tilt, which steers PlayerCar_Script off the editor.
/// </summary>
public class JTUtilities {
	public static Vector3 JTUAccelerometer {
		get { return Input.acceleration; }
	}
}
