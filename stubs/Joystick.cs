// Stand-in for Unity's mobile standard-asset joystick (outside code, not its source): a screen
// area that a touch held inside of steers.
using UnityEngine;

public class Joystick : MonoBehaviour
{
	/// <summary>The joystick's area in GUI coordinates (origin top left).</summary>
	public Rect rect;

	public bool IsFingerDown() => Finger() != null;

	/// <summary>The held touch's offset from the area's centre, -1 to 1 on each axis, up positive.</summary>
	public Vector2 position
	{
		get
		{
			if (!(Finger() is Vector2 p)) return new Vector2(0, 0);
			return new Vector2((p.x - rect.x) / rect.width * 2 - 1, 1 - (p.y - rect.y) / rect.height * 2);
		}
	}

	Vector2? Finger()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			var gui = Engine.ToGui(Input.GetTouch(i).position);
			if (rect.Contains(gui)) return gui;
		}
		return null;
	}
}
