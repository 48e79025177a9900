/*
 * Adds 200 to the score kept in PlayerPrefs when an opponent-tagged collider enters this trigger,
 * then spawns a +200 text popup.
 */
using UnityEngine;

[System.Serializable]
public class Score : MonoBehaviour {
	int score;
	public TextMesh scorePop; 
	
	
	// Use this for initialization
	public virtual void Start () {
		score=0;
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}

	public virtual void OnTriggerEnter(Collider col){
		
		if(col.gameObject.tag=="opponent"){
			print("triggggerrrr");
			
			// The saved total is reread first, so awards from every script using this key add up.
			score = PlayerPrefs.GetInt("score");
			score+=200;
			PlayerPrefs.SetInt("score", score);
			PlayerPrefs.Save();
			
			scorePop.text="+200";
			Instantiate(scorePop, transform.position + new Vector3(2,2,10), Quaternion.identity);
		}
	
	}
}
