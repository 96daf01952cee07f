/*
 * Rotates the player turret about its local Z axis from horizontal input, only on Android or
 * iPhone while a finger is on the joystick.
 */
using UnityEngine;
[System.Serializable]
public class TurretMove : MonoBehaviour {
public GameObject playerTurret;
public Joystick rotateJoystick ;
public GUITexture targetObject ;
public void FixedUpdate (){

		if((Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) && rotateJoystick.IsFingerDown())
		{
			// The Horizontal axis is used unless it reads exactly zero.
			float horizontal = Input.GetAxis("Horizontal") == 0 ? joyStickInput(rotateJoystick): Input.GetAxis("Horizontal");
			
			playerTurret.transform.Rotate(0, 0,horizontal * 1.2f);
		}
	}
	public float joyStickInput(Joystick joystick)
	{
		Vector2 joyDist = new Vector2 (Mathf.Abs (joystick.position.x), Mathf.Abs (joystick.position.y));
		int horizontalMirror = joystick.position.x <= 0 ? -1 : 1;
		int verticalMirror = joystick.position.y <= 0 ? -1 : 1;

		// Returns the larger joystick component with its sign, e.g. position (0.3, -0.8) gives
		// -0.8.
		return joyDist.x <= joyDist.y ? joyDist.y * verticalMirror : joyDist.x * horizontalMirror;
	}
}
