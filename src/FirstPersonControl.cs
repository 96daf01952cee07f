using UnityEngine;

/// <summary>
/// Drives the player tank: the Vertical axis moves it along its own forward axis and the
/// Horizontal axis turns it, while fuel remains. On Android and iPhone the move joystick gives
/// those values. Moving burns the shared fuel that FuelBarScript draws and PlayerPickUp refills.
/// </summary>
[System.Serializable]
public class FirstPersonControl : MonoBehaviour {
	public static float maxFuel = 100;
	public static bool isFuelStart;
	public Joystick moveJoystick;
	public float speed = 6;
	public float turnSpeed = 60;
	public float fuelBurnRate = 1;
	public directionMove direction = directionMove.stop;

	public void Start () {
		// Statics keep their values across scene loads, so each mission starts with a full tank.
		maxFuel = 100;
		isFuelStart = false;
	}

	public void Update () {
		if (GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed || GameControllerScript.gameOver || maxFuel <= 0)
			return;
		float vertical = Input.GetAxis("Vertical");
		float horizontal = Input.GetAxis("Horizontal");
		if ((Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) && moveJoystick.IsFingerDown())
		{
			vertical = moveJoystick.position.y;
			horizontal = moveJoystick.position.x;
		}
		direction = vertical > 0 ? directionMove.forward : (vertical < 0 ? directionMove.reverse : directionMove.stop);
		if (direction == directionMove.stop && horizontal == 0)
			return;
		isFuelStart = true;
		transform.Rotate(0, horizontal * turnSpeed * Time.deltaTime, 0);
		transform.position += transform.forward * (vertical * speed * Time.deltaTime);
		// Fuel falls in each frame that the tank moves, and never below 0.
		maxFuel = Mathf.Max(0, maxFuel - fuelBurnRate * Time.deltaTime);
	}
}
