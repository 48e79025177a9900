using UnityEngine;

public class TrafficManager : MonoBehaviour {
	
	private float LevelStartTime;
	
	public Camera mainCamera;
	
	public Transform Player;
	
	public float[] xAxisLanes;
	
	private float LastNotedTime;
	
	public GameObject[] cars;
	
	public float levelTimeSpan = 1.0f;
	
	//determines difficulty of the game
	//when user touches certain threshold of traffic types
	public int defficultyLevel = 2;
	public float MinTimeSpan = 2;
	public float MaxTimeSpan = 7;
	public float yAxis = 1.2f;
	
	// Use this for initialization
	void Start () {
		// Both timers start when the scene loads.
		LevelStartTime = Time.time;
		LastNotedTime = Time.time;
	}
	// Update is called once per frame
	void Update () {
		
		// Every levelTimeSpan minutes the difficulty rises by one, which divides the spawn gap.
		if(Time.time - LevelStartTime >= levelTimeSpan*60){	
			defficultyLevel ++;
			LevelStartTime = Time.time;
		}
		
		if(!PlayerCar_Script.IsCrashed){
			//generate random numbers and spawn the traffic surrounding the player
			if(Time.time - LastNotedTime >= (Random.Range(MinTimeSpan,MaxTimeSpan)/defficultyLevel))
			{
				// Cars appear in a random lane at the camera's far clip distance ahead of the
				// player, so they come into view from the horizon.
				Vector3 pos = new Vector3(xAxisLanes[Random.Range(0,xAxisLanes.Length)],yAxis,(Player.position.z + mainCamera.farClipPlane));
				int carIndex = Random.Range(0,cars.Length);
				Instantiate(cars[carIndex],pos,Quaternion.identity);
				LastNotedTime = Time.time;
			}
		}
	}
}
