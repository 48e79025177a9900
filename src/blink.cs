using UnityEngine;

/// <summary>
/// Switches a GUI texture on and off using a frame counter.
/// </summary>
[System.Serializable]
public class blink : MonoBehaviour
{
	bool c;
	int counter;
	int blinkSpeed;
	public GUITexture yourGUITexture;
	
	public blink()
	{
		blinkSpeed = 50;
	}
	
	public virtual void Update()
	{
		// Counter resets at blinkSpeed, which is 50 frames; OnGUI shows the texture while the
		// counter is between 20 and 40 in each cycle.
		if (counter == blinkSpeed)
		{
			c = true;
			counter = 0;
		}
		else
		{
			c = false;
		}
		counter++;
	}
	
	public virtual void OnGUI()
	{
		if(counter > 20 && counter < 40)
			yourGUITexture.guiTexture.enabled = true;
		else
			yourGUITexture.guiTexture.enabled = false;
	}
}
