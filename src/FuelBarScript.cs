/*
 * Draws a fuel gauge with the immediate-mode GUI: a background texture plus a foreground bar whose
 * width scales with currentHealth as a percentage. Bar sizes come from the screen width at Start.
 * Drawing is skipped while paused, after the player is destroyed, on game over, or while a drone
 * is active.
 */
using UnityEngine;

[System.Serializable]
public class FuelBarScript : MonoBehaviour {
	public Texture2D clockBG;
	public Texture2D clockFG;
	public float clockFGMaxWidth;
	public float currentHealth;
	private float startTime;
	public FirstPersonControl scriptObject;
	// --- INITIAL BUTTON VALUES ---
	private int btnFuelX;
	private int btnFuelY;
	private int btnFuelWidth;
	private int btnFuelHeight;
	void Start () {	
		startTime = 10.0f;
		clockFGMaxWidth = clockFG.width;
		currentHealth = 100;
		
		// SET BUTTON DIMENSIONS
		btnFuelWidth = Screen.width/3;   
		btnFuelHeight = btnFuelWidth /8;    
		btnFuelX = btnFuelHeight/2;			
		btnFuelY = btnFuelX;
	}
	
	void OnGUI () {
		if (GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed || GameControllerScript.gameOver)
			return;
		float width;
		if (!FirstPersonControl.isFuelStart) {
			// With a 400-wide button and currentHealth 100, width = 100 / 100 * 400 / 1.23 ≈ 325.
			width = currentHealth / 100 * btnFuelWidth/1.23f;
		} else {
			// While fuel is started, every GUI pass overwrites currentHealth with the shared
			// maxFuel.
			currentHealth=FirstPersonControl.maxFuel;
			width = currentHealth / 100 * btnFuelWidth/1.23f;
		}
		if(!GunScript.isDroneActive) {
			// DRAW FUEL BAR
			GUI.DrawTexture(new Rect(btnFuelX, btnFuelY + btnFuelHeight*1.22f, btnFuelWidth, btnFuelHeight), clockBG);
			GUI.DrawTexture(new Rect(btnFuelX+ btnFuelX*2.05f, btnFuelY + btnFuelY*2 + btnFuelHeight, width, btnFuelHeight- btnFuelHeight*1.6f ), clockFG);
		}
	}
}
