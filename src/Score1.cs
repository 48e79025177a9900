/*
 * Gives the same 200-point award as Score, but the popup clone appears at offset (-2,2,10), on the
 * negative x side.
 */
using UnityEngine;

[System.Serializable]
public class Score1 : MonoBehaviour {
	int score;
	public TextMesh scorePop2; 
	
	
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
			
			score = PlayerPrefs.GetInt("score");
			score+=200;
			PlayerPrefs.SetInt("score", score);
			PlayerPrefs.Save();
			
			// The template's text is set before cloning, so the new copy shows +200.
			scorePop2.text="+200";
			Instantiate(scorePop2, transform.position + new Vector3(-2,2,10),Quaternion.identity);
		}
	
	}
}
