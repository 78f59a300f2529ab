using UnityEngine;

/// <summary>
/// Base of the on-screen sliders. It keeps the GUITexture with its resting inset and the finger
/// latched to it, hands every touch to the slider, and feeds position.y to a vertical
/// CrossPlatformInput axis.
/// </summary>
public abstract class SliderAbstract : MonoBehaviour
{
	public enum ReturnStyleOption { Linear, Curved }

	public ReturnStyleOption autoReturnStyle = ReturnStyleOption.Linear;
	public bool useY = true;
	public string verticalAxisName = "Vertical";
	//-1 to 1 on each axis, set by the slider from its graphic
	public Vector2 position;

	protected static SliderAbstract[] joysticks;
	protected GUITexture gui;
	protected Rect defaultRect;
	protected Vector2 guiTouchOffset;
	protected Vector2 guiCenter;
	protected Rect guiBoundary;
	protected bool moveStick;
	protected int lastFingerId = -1;

	private CrossPlatformInput.VirtualAxis verticalAxis;

	void OnEnable ()
	{
		gui = GetComponent<GUITexture>();
		defaultRect = gui.pixelInset;
		joysticks = FindObjectsOfType(typeof(SliderAbstract)) as SliderAbstract[];
		verticalAxis = CrossPlatformInput.VirtualAxisReference(verticalAxisName) ?? new CrossPlatformInput.VirtualAxis(verticalAxisName);
		TypeSpecificOnEnable ();
	}

	void OnDisable ()
	{
		verticalAxis.Remove ();
	}

	void Update ()
	{
		for (int i = 0; i < Input.touchCount; i++) {
			Touch touch = Input.GetTouch(i);
			ForEachTouch (touch, touch.position - guiTouchOffset);
		}
		ZeroWhenUnused ();
		MoveJoystickGraphic ();
		if (useY)
			verticalAxis.Update (position.y);
	}

	/// <summary>
	/// Another slider has taken this finger, so this one lets it go.
	/// </summary>
	public void LatchedFinger (int fingerId)
	{
		if (lastFingerId == fingerId)
			ResetJoystick ();
	}

	/// <summary>
	/// Puts the graphic back at its resting inset and unlatches the finger.
	/// </summary>
	protected void ResetJoystick ()
	{
		gui.pixelInset = defaultRect;
		lastFingerId = -1;
	}

	protected abstract void TypeSpecificOnEnable ();

	protected abstract void ZeroWhenUnused ();

	protected abstract void ForEachTouch (Touch touch, Vector2 guiTouchPos);

	protected abstract void MoveJoystickGraphic ();
}
