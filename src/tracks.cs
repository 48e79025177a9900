using UnityEngine;

/// <summary>
/// Lays out the road once at Start by instantiating the first track prefab at evenly spaced z
/// positions, then moves the final track piece one stride beyond the last copy. It records in
/// distance how far along z that final piece lies.
/// </summary>
public class tracks : MonoBehaviour {
	public GameObject[] Track = new GameObject[1];
	private float endPoint = -1040.833f;
	private float stride = 257.65f;
	public float distance ;
	public GameObject finalTrack;
	private Vector3 position = new Vector3(0, 0, 0);
	// Use this for initialization
	void Start () {
		distance = 105.705f;
		int pieces;
		int mode = PlayerPrefs.GetInt("mode");
		
		// Mode 3 gives a longer road of six pieces; every other mode gives four.
		if (mode == 3)
		{
			pieces = 6;
		}
		else
		{
			pieces = 4;
		}
		
		for (int i = 0; i < pieces; i++)
		{
			// Each piece is placed one stride further along; with four pieces the last copy sits
			// at -10.233 and the final track at 247.417.
			endPoint = endPoint + stride;
			Instantiate(Track[0], new Vector3(position.x, position.y, endPoint), Quaternion.identity);
		}
		
		endPoint = endPoint + stride;
		finalTrack.transform.position = new Vector3(position.x, position.y, endPoint);
		// With four pieces this gives 105.705 + 247.417 - 127 = 226.122.
		distance += endPoint - 127;
		endPoint += stride;
	
	}
	
	// Update is called once per frame
	void Update () {
	   
	}
}
