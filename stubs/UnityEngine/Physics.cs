// Stand-in for the game engine (UnityEngine): bodies, colliders, wheels and audio. There is no
// physics world: Raycast finds nothing, and the host delivers triggers and collisions; audio
// sources record what they are asked to play, pause and stop.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Collider : Component
	{
	}

	// What the host hands OnCollisionEnter: the object that was hit.
	public class Collision
	{
		public GameObject gameObject;
	}

	public class WheelCollider : Collider
	{
		public Vector3 center;
		public float radius, suspensionDistance, steerAngle, rpm;
		// What the ground gives the wheel, set by the host.
		public WheelHit groundHit;

		public bool GetGroundHit(out WheelHit hit)
		{
			hit = groundHit;
			return true;
		}
	}

	public struct WheelHit
	{
		public Vector3 point;
		public float sidewaysSlip;
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			return false;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		// Play, Pause, Stop and the names of the clips played once, in order.
		public readonly List<string> played = new List<string>();

		public void Play()
		{
			isPlaying = true;
			played.Add("Play");
		}

		public void Pause()
		{
			isPlaying = false;
			played.Add("Pause");
		}

		public void Stop()
		{
			isPlaying = false;
			played.Add("Stop");
		}

		public void PlayOneShot(AudioClip clip)
		{
			played.Add(clip ? clip.name : "");
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}
}
