using UnityEngine;

[System.Serializable]
public class double_cabin : MonoBehaviour {
	/// <summary>
	/// Static, so other scripts can read the rival's z position; with several instances the last
	/// one updated wins.
	/// </summary>
	public static float VehiclePosition;
	public float currentSpeed;
	public static float gap;
	public float maxSpeed ;
	
	public double_cabin(){
	
		maxSpeed = 70;
	
	}
	
	// The finish flag that finale_trigg sets for this rival, and where it publishes its z; each
	// knock-out rival overrides both with its own.
	protected virtual bool finished () {
		return finale_trigg.game_lose;
	}

	protected virtual void publish (float z) {
		VehiclePosition = z;
	}

	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	float lateralSpeed = 0;//player x speed
		if(PlayerCar_Script.gameStart && Application.loadedLevel!=0)
		{

	
		if(!finished())
		{
		lateralSpeed = 0;
		publish(transform.position.z);
		
		//SPEED
		if(currentSpeed<maxSpeed){
			// Gains 5 units per second until reaching maxSpeed, so from 0 it takes about 14
			// seconds to hit 70.
			currentSpeed+=5*Time.deltaTime;
		}
		transform.Translate(
			lateralSpeed*Time.deltaTime * currentSpeed/maxSpeed,0,
			currentSpeed*Time.deltaTime);
		}
		else
		{
			if(currentSpeed>0)
			{
				print("plzzzzzzzzzzzzzzzzzzzzzzz");
				// After a loss it brakes at 100 units per second; the last frame may leave speed
				// slightly negative.
				currentSpeed -= 100*Time.deltaTime;
				transform.Translate(
				lateralSpeed*Time.deltaTime * currentSpeed/maxSpeed,0,
				currentSpeed*Time.deltaTime);
				
				
			}
		}
		}
		}
}
