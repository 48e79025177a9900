/*
 * When CAr enters this trigger, status_bool records whether PlayerCar_Script.pos equals the saved
 * k_level. finale_trigg reads it in mode 3.
 */
using UnityEngine;

[System.Serializable]
public class status : MonoBehaviour {
	public static bool status_bool;
	public static bool game_over_bool;
	
	// Use this for initialization
	public virtual void Start () {
		status_bool = false;
		game_over_bool = false;
	}
	
	// Update is called once per frame
	public virtual void Update () {
	}
	
	public virtual void OnTriggerEnter(Collider other){
			 if(other.gameObject.name=="CAr")
		{
		int k_level=PlayerPrefs.GetInt("k_level");
			if(PlayerCar_Script.pos==k_level){
			status_bool=true;
			
			}
		else
		{
		status_bool=false;
		}
		}
	}
}
