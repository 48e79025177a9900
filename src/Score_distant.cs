/*
 * Awards 100 points, half the Score bonus, to the same PlayerPrefs key for opponent-tagged
 * colliders, and spawns a +100 popup offset (4,2,10).
 */
using UnityEngine;

[System.Serializable]
public class Score_distant : MonoBehaviour {
	int score;
	public TextMesh scorePop; 

	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {

	
	}
	
	public virtual void OnTriggerEnter(Collider col){
		
	// This log runs on every trigger entry, before the tag is checked.
	print ("triggggerrrr");
		
		if(col.gameObject.tag=="opponent"){

			score = PlayerPrefs.GetInt("score");
			score+=100;
			PlayerPrefs.SetInt("score", score);
			PlayerPrefs.Save();

			
			scorePop.text="+100";
			Instantiate(scorePop, transform.position + new Vector3(4,2,10),Quaternion.identity);
		}
		
	}
}
