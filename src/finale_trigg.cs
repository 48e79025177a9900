/*
 * A finish trigger that records race results in static flags, which scripts such as double_cabin
 * read. Start clears every flag and the counter. On each entry, CAr sets win or lose flags by the
 * PlayerPrefs mode. Each named rival clone sets its own game_lose flag.
 */
using UnityEngine;

[System.Serializable]
public class finale_trigg : MonoBehaviour {
	public static bool game_lose; 
	public static bool game_lose2; 
	public static bool game_lose3; 
	public static bool game_lose4; 
	public static bool game_lose5; 
	public static bool game_win;
	public static bool you_win;
	public static bool you_lose;
	public static int counter;
	public static bool level_comp;
	public static bool you_win_time;
	public static bool loose;
	
	
	
	
	// Use this for initialization
	public virtual void Start () {
	loose = false;
	game_lose=false;
	game_lose2=false;
	game_lose3=false;
	game_lose4=false;
	game_lose5=false;
	you_win_time=false;
	game_win=false;
	you_win=false;
	you_lose=false;
	level_comp=false;
	counter=0;
	
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	public virtual void OnTriggerEnter(Collider other){
		int mode=PlayerPrefs.GetInt("mode");
		if(mode==1)
		{
		// In mode 1 every entry counts, rivals included, so the counter gives arrival order.
		counter++;
		print("counter"+counter);
		}
		
		if(other.gameObject.name=="CAr") //win on overtaking car
		{
			game_win=true;
			print("caaaaaarrrrrrrrrrrr");
			// For example, if one rival crosses first, counter is 2 when CAr arrives, which sets
			// you_lose. A later arrival sets neither flag.
			if(counter==1 && mode==1)
			{
			you_win=true;
			}
			else
			if(counter==2 && mode==1){
			print("you lose");
			you_lose=true;
			}
			else if(mode==2){
			print("2222222222222222222222");
			you_win=true;
			}
			else if(mode==3){
			// When status_bool is set, the result is loose. Otherwise k_level 2 means a win and
			// any other level means level_comp.
			int k_level=PlayerPrefs.GetInt("k_level");
				if(status.status_bool)
				loose=true;
				else if(k_level==2)
				you_win=true;
				else
				level_comp=true;
			}
			
			
		}
		else
		if(other.gameObject.name=="Car5B(Clone)")
		{
		print("carrrrrrrrrr5B");			
		game_lose = true;
		}
		else
		if(other.gameObject.name=="Car2A(Clone)")
		{
			print("Car2Aaaaaaaaa");
			game_lose2=true;
		}
		else
		if(other.gameObject.name=="Car2B(Clone)")
		{
			print("Car2Bbbbbb");
			game_lose3 = true;
		}
		else
		if(other.gameObject.name=="Car3A(Clone)")
		{
		game_lose4 = true;
		}
		else
		if(other.gameObject.name=="Car5A(Clone)")
		{
			game_lose5 = true;
		}
		
	}
}
