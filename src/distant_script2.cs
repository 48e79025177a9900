/*
 * When an "opponent"-tagged collider enters the trigger, adds 100 to the saved "score" and spawns
 * a "+100" text popup offset from this object.
 */
using UnityEngine;

[System.Serializable]
public class distant_script2 : MonoBehaviour
{
	int score;
	public TextMesh scorePop;
	
	public distant_script2()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnTriggerEnter(Collider col)
	{
		print("triggggerrrr");
		if (col.gameObject.tag == "opponent") {
			score = PlayerPrefs.GetInt("score");
			score += 100;
			PlayerPrefs.SetInt("score", score);
			PlayerPrefs.Save();
			
			// The text is set on the referenced TextMesh before Instantiate, so the clone starts
			// with "+100".
			scorePop.text = ("+100");
			
			Instantiate(scorePop,transform.position + new Vector3(-4f,2f,10f),Quaternion.identity);
		}
	}
}
