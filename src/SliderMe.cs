using UnityEngine;

/// <summary>
/// Vertical-only slider built on SliderAbstract.
/// </summary>
public class SliderMe : SliderAbstract
{

	#region implemented abstract members of SliderAbstract

	protected override void TypeSpecificOnEnable ()
	{
		//Called by OnEnable for child specific settings

		//Reset offsets and center
		guiTouchOffset.x = (defaultRect.width * 0.5f);
		// The vertical range reaches 1.35 heights either side of the default y. With height 100 at
		// y 50, the bounds are -85 to 185.
		guiTouchOffset.y = (defaultRect.height * 1.35f);		
		guiCenter.x = defaultRect.x + guiTouchOffset.x;
		guiCenter.y = defaultRect.y + guiTouchOffset.y;
		//Set up boundaries that the stick graphic can travel
		guiBoundary.xMin = defaultRect.x - guiTouchOffset.x;
		guiBoundary.xMax = defaultRect.x + guiTouchOffset.x;
		guiBoundary.yMin = defaultRect.y - guiTouchOffset.y;
		guiBoundary.yMax = defaultRect.y + guiTouchOffset.y;
		moveStick = true;
	}
	
	protected override void ZeroWhenUnused ()
	{
		if (lastFingerId == -1) {
			if (autoReturnStyle == ReturnStyleOption.Curved) {
			}
		}
	}
	
	protected override void ForEachTouch (Touch touch, Vector2 guiTouchPos)
	{
		bool didTouch = this.gui.HitTest(touch.position);
		if (didTouch) 
		{			
			// A different finger touching the graphic takes over the latch.
			if (lastFingerId == -1 || lastFingerId != touch.fingerId) 
			{
				//We are not latched to a finger yet, in other words this is a fresh touch.
				lastFingerId = touch.fingerId;	
				//Unlatch other joysticks that might be using this finger id
				for (int i = 0; i < joysticks.Length; i++) {
					if (joysticks[i] != this) {
						joysticks[i].LatchedFinger(touch.fingerId);
					}
				}
			}		
		}
		//if we are latched to this finger use this finger's position on the screen to control the joystick stick graphic
		if (lastFingerId == touch.fingerId) {
			
			//set the joystick graphic gui's position to the touch position, clamped by the boundaries set by the gui texture
			gui.pixelInset = new Rect(
				Mathf.Clamp (guiTouchPos.x, (guiBoundary.xMin + guiBoundary.xMax)/2, (guiBoundary.xMin + guiBoundary.xMax)/2),
				Mathf.Clamp (guiTouchPos.y, (guiBoundary.yMin+guiBoundary.yMax)/2, guiBoundary.yMax),
				gui.pixelInset.width,
				gui.pixelInset.height);
			
			// Releasing or cancelling the latched finger snaps the slider back through
			// ResetJoystick.
			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
				ResetJoystick ();
		}
	}

	/// <summary>
	/// This reduces to (inset.y - defaultRect.y) / offset. The touch clamp fixes x at defaultRect.x
	/// and keeps y from defaultRect.y up to yMax, so position.y stays within 0..1.
	/// </summary>
	protected override void MoveJoystickGraphic ()
	{
		//position -1 leads to gui.pixelOffset equal to minimum guiBoundary
		//position 1 leads to gui.pixelOffset equal to maximum guiBoundary
		//so gui.pixelInset is mapped from guiBoundary depending on position value
		if (useY) position.y = (gui.pixelInset.y + guiTouchOffset.y - guiCenter.y) / guiTouchOffset.y;
	}
	#endregion

}
