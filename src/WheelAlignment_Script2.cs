/*
 * Each frame, places and spins a wheel mesh to follow its WheelCollider, and spawns the slip
 * prefab at the contact point when sideways slip exceeds 2.
 */
using UnityEngine;

[System.Serializable]
public class WheelAlignment_Script2 : MonoBehaviour
{
	public WheelCollider CorrespondingCollider;
	public GameObject SlipPrefab;
	float RotationValue;
	
	public WheelAlignment_Script2()
	{
	}
	
	public virtual void Update()
	{
		RaycastHit hit = new RaycastHit();
		Vector3 ColliderCenterPoint = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
		// The ray length is suspension travel plus radius. On a hit, the wheel centre sits one
		// radius above the ground point; otherwise it hangs at full suspension extension below the
		// collider centre.
		if (Physics.Raycast(ColliderCenterPoint,-CorrespondingCollider.transform.up, out hit,(
		CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius))) 
		{
			transform.position = hit.point + (CorrespondingCollider.transform.up* CorrespondingCollider.radius);
		}
		else
		{
			transform.position = ColliderCenterPoint-(CorrespondingCollider.transform.up*CorrespondingCollider.suspensionDistance);
		}
		transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue,CorrespondingCollider.steerAngle,0);
		// rpm times 6 converts revolutions per minute into degrees per second (360 / 60), so 100
		// rpm adds 600 degrees each second.
		RotationValue +=(CorrespondingCollider.rpm * 6 * Time.deltaTime);
		WheelHit wheelHit = new WheelHit();
		CorrespondingCollider.GetGroundHit(out wheelHit);
		if(Mathf.Abs(wheelHit.sidewaysSlip) > 2)
		{
			if(SlipPrefab)
			{
				Instantiate(SlipPrefab, wheelHit.point, Quaternion.identity);
			}
		}
	}
}
