/*
 * Turns a GUITexture into an on-screen button whose size and position are given in design pixels
 * and scaled by screen height. Mouse enter and down either swap in the hover texture or set the
 * scaling fraction, and exit and up undo that. Mouse up then runs the chosen action: load a scene,
 * open a URL, message another object, or pause or resume through Time.timeScale. Start records the
 * normal texture and transform scale. Update rebuilds the inset and position every frame and shows
 * only whichever of the pause or resume button fits the current time scale.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]
public class ButtonController : MonoBehaviour {
	
	public enum ButtonActions{
		OpenURL,
		LoadScene,
		PauseGame,
		ResumeGame,
		CallFuntion,
		None
	};
	
	public float designWidth = 960.0f;
	public float designHeight = 640.0f;
	public float zOrder;
	/// <summary>
	/// x, y, width and height in design pixels; GetValue multiplies each by
	/// Screen.height/designHeight, so a width of 100 on a 1280-high screen with designHeight 640
	/// becomes 200 pixels.
	/// </summary>
	public Rect scale = new Rect (0.0f,0.0f,100.0f,100.0f);
	public ButtonActions action = ButtonActions.None;
	Vector3 normalVector;
	Vector3 hoverVector;
	public Texture normalTexture;
	public Texture hoverTexture;
	
	public GameObject ClassReference;
	
	public string SceneNameOrURL;
	
	public bool alterTimeScale = true;
	public bool doAdditionalWork;
	public bool UseHoverImage;
	
	public bool UseHoverScale = true;
	public float HoverScaleFactor = 0.1f;
	
	public float scaling;
	
	public Transform mTransform()	{	return transform;	}
	public GUITexture mGUITexture() {	return guiTexture;	}
	
	/// <summary>
	/// The two hover modes exclude each other: enabling one clears the other, while disabling one
	/// leaves the other as it was.
	/// </summary>
	public void SetUseHoverScale(bool v){
		UseHoverScale = v;
		if(UseHoverScale)
			UseHoverImage = false;
	}
	
	public void SetUseHoverImage(bool v){
		UseHoverImage = v;
		if(UseHoverImage)
			UseHoverScale = false;
	}
	
	public void SetHoverScaleFactor(float scale){
		HoverScaleFactor = scale;
		// Only x and y grow; with normalVector (1,1,0) and factor 0.1 this gives (1.1,1.1,0).
		hoverVector = new Vector3 (normalVector.x * (1+HoverScaleFactor), normalVector.y * (1+HoverScaleFactor), normalVector.z);
	}
	
	void OnMouseEnter()
	{
		if(UseHoverImage)
			guiTexture.texture = hoverTexture;
		else if (UseHoverScale) {
			mTransform().localScale = hoverVector;
			scaling = HoverScaleFactor;
		}
	}
	void OnMouseExit()
	{
		if(UseHoverImage)
			guiTexture.texture = normalTexture;
		else if (UseHoverScale) {
			mTransform().localScale = normalVector;
			scaling = 0f;
		}
	}
	
	void OnMouseDown()
	{		
		if(UseHoverImage)
			guiTexture.texture = gameObject.GetComponent<ButtonController>().hoverTexture;
		else if (UseHoverScale) {
			mTransform().localScale = hoverVector;
			scaling = HoverScaleFactor;
		}
	}
	
	void  OnMouseUp()
	{	
		if(UseHoverImage)
			guiTexture.texture = gameObject.GetComponent<ButtonController>().normalTexture;
		else if (UseHoverScale) {
			mTransform().localScale = normalVector;
			scaling = 0f;
		}
		// The action runs after the normal look is restored; SceneNameOrURL is the scene, the URL
		// or the method name sent to ClassReference, depending on the action.
		switch (action)
		{
		case ButtonActions.LoadScene:
			Application.LoadLevel(SceneNameOrURL);
			break;
		case ButtonActions.OpenURL:
			Application.OpenURL(SceneNameOrURL);
			break;
		case ButtonActions.CallFuntion:
			ClassReference.SendMessage(SceneNameOrURL);
			break;
		case ButtonActions.PauseGame:
			// Any extra message is sent before the time scale changes.
			if(doAdditionalWork)
				ClassReference.SendMessage(SceneNameOrURL);
			if(alterTimeScale)
				Time.timeScale = 0f;
			break;
		case ButtonActions.ResumeGame:
			if(doAdditionalWork)
				ClassReference.SendMessage(SceneNameOrURL);
			if(alterTimeScale)
				Time.timeScale = 1f;
			break;
		case ButtonActions.None:break;
		}
	}
	
	void  Start ()
	{
		// Position and scale are zeroed first, so the pixel inset alone sets the drawn size;
		// normalVector and hoverVector are captured afterwards and are therefore zero.
		transform.position = new Vector3(0f,0f,0f);
		transform.localScale = new Vector3(0f,0f,0f);
		normalTexture = guiTexture.texture;
		normalVector = mTransform().localScale;
		hoverVector = new Vector3 (normalVector.x * (1+HoverScaleFactor), normalVector.y * (1+HoverScaleFactor), normalVector.z);
		guiTexture.pixelInset = new Rect (GetValue (scale.x), GetValue (scale.y), GetValue (scale.width), GetValue (scale.height));
	}
	// Update is called once per frame
	void Update () {
	
		if(action == ButtonActions.PauseGame){
			// Only an exact time scale of 0 or 1 changes visibility; any other value leaves the
			// button as it is.
			if(Time.timeScale == 0f && guiTexture.enabled)
				guiTexture.enabled = false;  
			else if (Time.timeScale == 1f && !guiTexture.enabled)
				guiTexture.enabled = true;
		}
		else if (action == ButtonActions.ResumeGame) {
			if(Time.timeScale == 0f && !guiTexture.enabled)
				guiTexture.enabled = true;
			else if (Time.timeScale == 1f && guiTexture.enabled)
				guiTexture.enabled = false;
		}
		// The inset grows by the scaling fraction and shifts left and down by half the growth so
		// it stays centred; width 100 on a 640-high screen with scaling 0.1 gives x -5 and width
		// 110.
		mGUITexture().pixelInset = new Rect (-(GetValue(scale.width) * scaling)/2, -(GetValue(scale.height) * scaling)/2, GetValue(scale.width) + GetValue(scale.width) * scaling, GetValue(scale.height) + GetValue(scale.height) * scaling);
		// Position is in viewport fractions: pixel x from GetX and pixel y from GetValue, divided
		// by the screen size.
		mTransform().position = new Vector3 (GetX(scale.x)/GetMainGameViewSize().x, GetValue(scale.y)/GetMainGameViewSize().y, zOrder);
	}
	
	float GetX(float value){
		float designRatio = designWidth/designHeight;
		float screenRatio = GetMainGameViewSize().x/GetMainGameViewSize().y;
		float diff = screenRatio/designRatio;
		
		Debug.Log ("diff: " + ((diff - 1.0f)*GetMainGameViewSize().x)/2);
		float diffx = 0.0f;
		// This is the extra width beyond the design aspect at the current height: design 960x640
		// on a 2000x1000 screen gives diff 1.333 and diffx 500, which equals 2000 - 1000*1.5, and
		// half of it centres the layout.
		if(diff > 1.0f)
			diffx = (diff - 1.0f)*GetMainGameViewSize().x/diff;
		return value * GetMainGameViewSize().y/designHeight + diffx/2;
	}
	
	float GetY(float value){
		float designRatio = designWidth/designHeight;
		float screenRatio = GetMainGameViewSize().x/GetMainGameViewSize().y;
		float diff = screenRatio/designRatio;
		Debug.Log ("diffy: " + diff);
		float diffy = 0.0f;
		diffy = (diff - 1.0f) * GetMainGameViewSize().y; 
		return value * GetMainGameViewSize().y/designHeight;
	}
	
	float GetValue(float value){
		return value * GetMainGameViewSize().y/designHeight;		
	}
	/// <summary>
	/// Reads the current screen size on every call, so layout follows resolution changes.
	/// </summary>
	public static Vector2 GetMainGameViewSize()
	{

		return new Vector2(Screen.width,Screen.height);


	}
}
