/*
 * Plays the assigned bird clip once through the object's AudioSource whenever a collider tagged
 * "carr" enters its trigger.
 */
using UnityEngine;

[System.Serializable]
public class birds_sounds : MonoBehaviour
{
	public AudioClip birds;
	
	public birds_sounds()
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
		if (col.gameObject.tag == "carr") {
			audio.PlayOneShot(birds);
		}
	}
}
