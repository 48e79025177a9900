/*
 * On Start, resets Time.timeScale to 1 so game time runs at normal speed.
 */
using UnityEngine;

[System.Serializable]
public class caar : MonoBehaviour
{
	public caar()
	{
	}
	
	public virtual void Start()
	{
		Time.timeScale = 1;
	}
	
	public virtual void Update()
	{
	}
}
