/*
 * Builds the course once, when the scene starts. Start reads the race mode that main_menu saved
 * before loading level 1, and for mode 3 also the knock-out level. It then instantiates the
 * matching prefabs at hard-coded world positions with identity rotation. Spawned objects are not
 * kept in fields or parented, so this component has no hold on them afterwards. Update does
 * nothing, so a mode stored mid-scene only matters on the next load.
 */
using UnityEngine;

/// <summary>
/// Places hurdles, boxes and rival cars at fixed track positions, chosen by the saved mode and
/// knock-out level.
/// </summary>
[System.Serializable]
public class object_handler : MonoBehaviour
{
	public GameObject car1;
	public GameObject car2;
	public GameObject car3;
	public GameObject car4;
	public GameObject car5;
	/// <summary>
	/// Hurdles2 is the one prefab used by both mode 1 and every knock-out level, and it is always
	/// placed at height 11.40593.
	/// </summary>
	public GameObject Hurdles2;
	public GameObject boxes;
	/// <summary>
	/// Holds the saved mode only for the branch choice in Start; nothing else reads it.
	/// </summary>
	int mode_num;
	
	public object_handler()
	{
	}
	
	public virtual void Start()
	{
		// Mode 2 and any unknown value spawn nothing here.
		mode_num = PlayerPrefs.GetInt("mode");
		// main_menu stores 1 for single race, 2 for time beat and 3 for knock-out before loading
		// this level.
		if(mode_num == 1)
		{
			Object.Instantiate(Hurdles2,new Vector3(-42.00035f,11.40593f,-1008.556f),Quaternion.identity);
			Object.Instantiate(Hurdles2,new Vector3(-38.83495f,11.40593f,-991.0571f),Quaternion.identity);
			Object.Instantiate(Hurdles2,new Vector3(-38.81822f,11.40593f,-863.4717f),Quaternion.identity);
			// Single race spawns one rival, car1, near the start line.
			Object.Instantiate(car1,new Vector3(-35.74252f,11.40593f,-1091.689f),Quaternion.identity);
			// Mode 1 hurdle z values rise steadily from -1008.556 to 57.11631, thirteen hurdles in
			// all, and the rival's z of -1091.689 lies behind every one of them.
			Object.Instantiate(Hurdles2,new Vector3(-42.03975f,11.40593f,-828.3656f),Quaternion.identity);
			Object.Instantiate(Hurdles2,new Vector3(-39.12689f,11.40593f,-780.252f),Quaternion.identity);
			Object.Instantiate(Hurdles2,new Vector3(-41.36407f,11.40593f,-700.0767f),Quaternion.identity);
			Object.Instantiate(Hurdles2,new Vector3(-39.76345f,11.40593f,-557.6121f),Quaternion.identity);
			Object.Instantiate(Hurdles2,new Vector3(-42.17735f,11.40593f,-500.5561f),Quaternion.identity);
			Object.Instantiate(Hurdles2,new Vector3(-38.92165f,11.40593f,-434.0907f),Quaternion.identity);
			Object.Instantiate(Hurdles2,new Vector3(-38.92165f,11.40593f,-353.2935f),Quaternion.identity);
			Object.Instantiate(Hurdles2,new Vector3(-39.02046f,11.40593f,-89.48282f),Quaternion.identity);
			Object.Instantiate(Hurdles2,new Vector3(-39.02046f,11.40593f,16.09843f),Quaternion.identity);
			Object.Instantiate(Hurdles2,new Vector3(-42.06152f,11.40593f,57.11631f),Quaternion.identity);
		}
		else if(mode_num == 3)
		{
			// All knock-out levels share these four boxes at the lower track height.
			Object.Instantiate(boxes,new Vector3(-35.51891f,-2.390446f,-895.9035f),Quaternion.identity);
			Object.Instantiate(boxes,new Vector3(-35.51891f,-2.390446f,-647.3516f),Quaternion.identity);
			Object.Instantiate(boxes,new Vector3(-35.51891f,-2.390446f,-355.5411f),Quaternion.identity);
			Object.Instantiate(boxes,new Vector3(-35.51891f,-2.390446f,48.61797f),Quaternion.identity);
			// knock_out always stores 5; other values must come from elsewhere, and unknown ones
			// add no hurdles or rivals.
			int k_level = PlayerPrefs.GetInt("k_level");
			// No branch handles 1, so a stored 1 yields only the four boxes.
			if(k_level == 5)
			{
				// Level 5 has the most rivals (four) and the fewest hurdles (two).
				Object.Instantiate(Hurdles2,new Vector3(-38.23009f,11.40593f,-627.2748f),Quaternion.identity);
				Object.Instantiate(Hurdles2,new Vector3(-38.62675f,11.40593f,-25.66206f),Quaternion.identity);
				// Rivals start between z -1091.689 and -1085.901, behind every hurdle; car3 here
				// takes the same z as car1 in mode 1, with a slightly different x.
				Object.Instantiate(car2,new Vector3(-35.5376f,11.40593f,-1085.901f),Quaternion.identity);
				Object.Instantiate(car3,new Vector3(-35.5376f,11.40593f,-1091.689f),Quaternion.identity);
				Object.Instantiate(car4,new Vector3(-38.94308f,11.40593f,-1086.184f),Quaternion.identity);
				Object.Instantiate(car5,new Vector3(-41.97607f,11.40593f,-1086.16f),Quaternion.identity);
			}
			else if(k_level == 4)
			{
				// Each lower level removes a rival and adds hurdles. Level 4 has three rivals and
				// four hurdles.
				Object.Instantiate(Hurdles2,new Vector3(-42.03975f,11.40593f,-828.3656f),Quaternion.identity);
				Object.Instantiate(Hurdles2,new Vector3(-35.72166f,11.40593f,-508.6427f),Quaternion.identity);
				Object.Instantiate(Hurdles2,new Vector3(-38.62675f,11.40593f,-25.66206f),Quaternion.identity);
				Object.Instantiate(Hurdles2,new Vector3(-38.69345f,11.40593f,588.7293f),Quaternion.identity);
				// Rivals are added from car2 upward, so level k spawns k - 1 of them. For example,
				// level 4 gets car2, car3 and car4, and level 2 gets only car2.
				Object.Instantiate(car2,new Vector3(-35.5376f,11.40593f,-1085.901f),Quaternion.identity);
				Object.Instantiate(car3,new Vector3(-35.5376f,11.40593f,-1091.689f),Quaternion.identity);
				Object.Instantiate(car4,new Vector3(-38.94308f,11.40593f,-1086.184f),Quaternion.identity);
			}
			else if(k_level == 3)
			{
				// Level 3 has two rivals and six hurdles.
				Object.Instantiate(Hurdles2,new Vector3(-42.03975f,11.40593f,-828.3656f),Quaternion.identity);
				Object.Instantiate(Hurdles2,new Vector3(-38.23009f,11.40593f,-627.2748f),Quaternion.identity);
				Object.Instantiate(Hurdles2,new Vector3(-41.93715f,11.40593f,-333.1068f),Quaternion.identity);
				Object.Instantiate(Hurdles2,new Vector3(-35.52065f,11.40593f,-163.3396f),Quaternion.identity);
				Object.Instantiate(Hurdles2,new Vector3(-42.14497f,11.40593f,137.4711f),Quaternion.identity);
				Object.Instantiate(Hurdles2,new Vector3(-38.69345f,11.40593f,588.7293f),Quaternion.identity);
				Object.Instantiate(car2,new Vector3(-35.5376f,11.40593f,-1085.901f),Quaternion.identity);
				Object.Instantiate(car3,new Vector3(-35.5376f,11.40593f,-1091.689f),Quaternion.identity);
			}
			else if(k_level == 2)
			{
				// Level 2 has one rival and eight hurdles.
				Object.Instantiate(Hurdles2,new Vector3(-42.03975f,11.40593f,-828.3656f),Quaternion.identity);
				// Level 2's eight hurdle spots include every spot used by levels 3, 4 and 5, so
				// each of those levels places a subset of this list.
				Object.Instantiate(Hurdles2,new Vector3(-38.23009f,11.40593f,-627.2748f),Quaternion.identity);
				Object.Instantiate(Hurdles2,new Vector3(-35.72166f,11.40593f,-508.6427f),Quaternion.identity);
				Object.Instantiate(Hurdles2,new Vector3(-41.93715f,11.40593f,-333.1068f),Quaternion.identity);
				Object.Instantiate(Hurdles2,new Vector3(-35.52065f,11.40593f,-163.3396f),Quaternion.identity);
				Object.Instantiate(Hurdles2,new Vector3(-38.62675f,11.40593f,-25.66206f),Quaternion.identity);
				Object.Instantiate(Hurdles2,new Vector3(-42.14497f,11.40593f,137.4711f),Quaternion.identity);
				Object.Instantiate(Hurdles2,new Vector3(-38.69345f,11.40593f,588.7293f),Quaternion.identity);
				Object.Instantiate(car2,new Vector3(-35.5376f,11.40593f,-1085.901f),Quaternion.identity);
			}
		}
	}
	
	/// <summary>
	/// Empty; all spawning happens once in Start.
	/// </summary>
	public virtual void Update()
	{
	}
}
