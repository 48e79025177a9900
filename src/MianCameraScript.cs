/*
 * Sweeps the object's yaw back and forth between about 120 and 180 degrees at 0.1 degrees per
 * physics step, while bobbing it 0.003 units up or down per step. The bob direction flips at each
 * yaw limit and within the 120 to 125.5 band.
 */
using UnityEngine;

[System.Serializable]
public class MianCameraScript : MonoBehaviour
{
	public bool left;
	public bool right;
	public bool top;
	
	public MianCameraScript()
	{
		right = true;
	}
	public virtual void Start()
	{
		top = true;
	}
	
	public virtual void FixedUpdate()
	{
		// Euler y is read in the 0 to 360 range, so at or below 120 the sweep turns to increasing
		// yaw.
		if(this.transform.rotation.eulerAngles.y <= 120)
		{
			left = true;
			right = false;
			top = !top;
		}
		if(this.transform.rotation.eulerAngles.y >= 180)
		{
			left = false;
			right = true;
			top = !top;
		}
		if(this.transform.rotation.eulerAngles.y >= 120)
		{
			// While yaw stays in 120 to 125.5, the bob flips every step, so crossing the band at
			// 0.1 per step toggles it many times.
			if(this.transform.rotation.eulerAngles.y <= 125.5f)
			{
				top = !top;
			}
		}
		if(top)
		{
			this.transform.position = new Vector3(this.transform.position.x,this.transform.position.y+0.003f, this.transform.position.z);
		}
		else
		{
			this.transform.position = new Vector3(this.transform.position.x,this.transform.position.y-0.003f, this.transform.position.z);
		}
		if(left)
		{	
			Vector3 angles = this.transform.rotation.eulerAngles;
			this.transform.rotation = Quaternion.Euler(angles.x, angles.y + 0.1f, angles.z);
		}
		if(right)
		{	
			Vector3 angles = this.transform.rotation.eulerAngles;
			this.transform.rotation = Quaternion.Euler(angles.x, angles.y - 0.1f, angles.z);
		}
	}
}
