/*
 * A floating label that rises 0.02 units and loses 0.02 alpha each frame. It destroys its object
 * once more than two seconds have passed since Start, and Start also sets both static ad flags to
 * true.
 */
using UnityEngine;

[System.Serializable]
public class Popup : MonoBehaviour
{
	float life;
	float BirthTime;
	public static bool show_ads;
	public static bool show_ads2;
	
	public Popup()
	{
		life = 2;
	}
	
	public virtual void Start()
	{
		BirthTime = Time.time;
		show_ads = true;
		show_ads2 = true;
	}
	
	public virtual void Update()
	{
		if((Time.time - BirthTime)  > life)
		{
			Object.Destroy(this.gameObject);
		}
		this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y+.02f,this.transform.position.z);
		this.renderer.material.color = new Color(this.renderer.material.color.r, this.renderer.material.color.g, this.renderer.material.color.b, this.renderer.material.color.a-(0.02f));
	}
}
