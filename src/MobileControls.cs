/*
 * Sizes the on-screen driving controls to the screen in Start, then runs a drag-to-shift gear
 * lever each frame. While the mouse or touch is held, MovementControl hit-tests the press against
 * each control. A press that lands on the gear knob starts a drag, and Update moves the knob with
 * the pointer, clamped between two screen-height boundaries, until release clears the drag flags.
 * Keyboard press and release are polled after that in onKeyDown and onKeyUp.
 */
using UnityEngine;
using System;

public class MobileControls : MonoBehaviour
{
	GUITexture accelerationBtn;
	GUITexture upBtn;
	GUITexture leftBtn;
	GUITexture rightBtn;
	GUITexture downBtn;
	GUITexture brakeBtn;
	GUITexture cameraViewBtn;
	GUITexture gearBox;
	GUITexture gearRodKey;
	
	/// <summary>
	/// y_init holds the pointer height from the previous frame of a drag. y_diff is the change per
	/// frame that is applied to the knob.
	/// </summary>
	private float y_init;
	private float y_current;
	private float y_diff;
	
	
	
	/// <summary>
	/// Never read.
	/// </summary>
	private float y_assig = -35f;
	
	public InputController ThrottleController = new InputController();
	
	/// <summary>
	/// Knob travel limits as pixel heights. On an 800-pixel screen the knob stays between 416 and
	/// 640.
	/// </summary>
	private float topBoundary = Screen.height*0.8f;
	private float bottomBoundary = Screen.height*0.52f;
	
	private bool mouseHold = false;
	
	/// <summary>
	/// Set on the first frame a press hits the knob, so later frames of the same press don't reset
	/// y_init. Cleared on release.
	/// </summary>
	private bool dragLatched;
	
	Rigidbody Parent=null;
	
	// Use this for initialization
	void Start ()
	{
		// Takes the Rigidbody from the root of this object's hierarchy, not from this object.
		Parent = transform.root.gameObject.GetComponent<Rigidbody>();
		accelerationBtn = GameObject.Find("AccelerationKey").guiTexture;
		// Integer division makes each button a square of width/15. A 1280-pixel screen gives 85
		// pixels.
		accelerationBtn.pixelInset = new Rect(0,0,Screen.width/15,Screen.width/15);
		
		 upBtn = GameObject.Find("UpKey").guiTexture;
		upBtn.pixelInset = new Rect(0,0,Screen.width/15,Screen.width/15);
		
		leftBtn = GameObject.Find("LeftKey").guiTexture;
		leftBtn.pixelInset = new Rect(0,0,Screen.width/15,Screen.width/15);
		
		rightBtn = GameObject.Find("RightKey").guiTexture;
		rightBtn.pixelInset = new Rect(0,0,Screen.width/15,Screen.width/15);
		
	
		brakeBtn = GameObject.Find("BrakeKey").guiTexture;
		brakeBtn.pixelInset = new Rect(0,0,Screen.width/15,Screen.width/15);
		
		downBtn = GameObject.Find("DownKey").guiTexture;
		downBtn.pixelInset = new Rect(0,0,Screen.width/15,Screen.width/15);
		
		cameraViewBtn = GameObject.Find("CamerazoomKey").guiTexture;
		cameraViewBtn.pixelInset = new Rect(0,0,Screen.width/15,Screen.width/15);
		
		gearRodKey = GameObject.Find("GearRodKey").guiTexture;
		// The gear rod is a tall strip: on a 1280-wide screen it is 51 by 256 pixels.
		gearRodKey.pixelInset = new Rect(0,0,Screen.width/25,Screen.width/5);
		
		gearBox = GameObject.Find("GearBox").guiTexture;
		// The knob starts 88.8% across and 67% up. On 1280 by 800 it sits at (1136.64, 536) and is
		// 32 by 18 pixels.
		gearBox.pixelInset = new Rect(Screen.width*0.888f,Screen.height*0.67f,Screen.width/40,Screen.width/70);
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		if(Input.GetMouseButton(0)){
			// Runs before the drag block, so on the first frame of a drag y_init equals the
			// pointer and the knob moves by 0.
			MovementControl(Input.mousePosition);
		}
		if(Input.GetMouseButtonUp(0)){
			mouseHold = false;
			dragLatched = false;
				
		}
		
		if(mouseHold){
			y_current = Input.mousePosition.y ;
			y_diff = y_current-y_init;
			y_init = y_current;
			// The knob follows 90% of pointer travel: moving the pointer up 20 pixels raises it by
			// 18.
			gearBox.pixelInset = new Rect(Screen.width*0.888f,(gearBox.pixelInset.y)+(y_diff*0.9f),Screen.width/40,Screen.width/70);
			print("screenHeight "+Screen.height+"pixins: "+gearBox.pixelInset.y);
			// Overshoot is pulled back to the boundary in the same Update, so the knob is drawn
			// within range.
			if(gearBox.pixelInset.y>topBoundary)
			{
				y_diff = 0f;
				gearBox.pixelInset = new Rect(gearBox.pixelInset.x,topBoundary,Screen.width/40,Screen.width/70);
		}
		if(gearBox.pixelInset.y<bottomBoundary)
		{
			y_diff = 0f;
				gearBox.pixelInset = new Rect(gearBox.pixelInset.x,bottomBoundary,Screen.width/40,Screen.width/70);
	}
		}
		
		
		onKeyDown();
		onKeyUp();
	}
	
	void MovementControl(Vector2 position){
		// GetScreenRect and mousePosition both use screen pixels with the origin at the bottom
		// left, so the hit test compares them directly.
		if(gearBox.GetScreenRect().Contains(position) && !dragLatched){
			mouseHold = true;
			y_init = Input.mousePosition.y ;
			dragLatched = true;
		}
		if(accelerationBtn.GetScreenRect().Contains(position)){
		     
			}
		if(upBtn.GetScreenRect().Contains(position)){
			
			
		}
		if(leftBtn.GetScreenRect().Contains(position)){
			
			
		}
		if(brakeBtn.GetScreenRect().Contains(position)){
		}
			if(rightBtn.GetScreenRect().Contains(position)){
		
		}
			if(cameraViewBtn.GetScreenRect().Contains(position)){
		
		}
			if(downBtn.GetScreenRect().Contains(position)){
			
		}
			
	}
	void onKeyDown(){
		
	 // GetKeyDown is true only on the frame the key goes down. The matching checks in onKeyUp fire
	 // only on the release frame.
	 if(Input.GetKeyDown(KeyCode.UpArrow)){
		
			
		}
		
		if(Input.GetKeyDown(KeyCode.DownArrow)){
			
			}
		
		if(Input.GetKeyDown(KeyCode.LeftArrow))
		{
			
		}
		
		if(Input.GetKeyDown(KeyCode.RightArrow))
		{
			
		}
		
		if(Input.GetKeyDown(KeyCode.Alpha2)){
		
			
		}
		
	
		if(Input.GetKeyDown(KeyCode.C)){
		
			
		}
		
		
		if(Input.GetKeyDown(KeyCode.B)){
			
			
		}
		
	}
	
	
	void onKeyUp(){
		
		if(Input.GetKeyUp(KeyCode.UpArrow)){
			
			}
		
		if(Input.GetKeyUp(KeyCode.DownArrow)){
			
			}
		
		if(Input.GetKeyUp(KeyCode.LeftArrow))
		{
			
		}
		
		if(Input.GetKeyUp(KeyCode.RightArrow))
		{
			
		}
		
		if(Input.GetKeyUp(KeyCode.Alpha2)){
			
		
		}
		
	
		if(Input.GetKeyUp(KeyCode.C)){
			
		}
		
		
		if(Input.GetKeyUp(KeyCode.B)){
			
			
		}
		
	}
}
