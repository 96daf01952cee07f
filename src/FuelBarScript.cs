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
	private int btnHealthX;
	private int btnHealthY;
	private int btnHealthWidth;
	private int btnHealthHeight;
	void Start () {	
		startTime = 10.0f;
		clockFGMaxWidth = clockFG.width;
		currentHealth = 100;
		
		// SET BUTTON DIMENSIONS
		btnHealthWidth = Screen.width/3;   
		btnHealthHeight = btnHealthWidth /8;    
		btnHealthX = btnHealthHeight/2;			
		btnHealthY = btnHealthX;
	}
	
	void OnGUI () {
		if (GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed || GameControllerScript.gameOver)
			return;
		float width;
		if (!FirstPersonControl.isFuelStart) {
			// Width scales with fuel out of 100, shrunk by 1.23; at 1200 px screen width, full
			// fuel gives 400/1.23, about 325 px.
			width = currentHealth / 100 * btnHealthWidth/1.23f;
		} else {
			// Once fuel use has started, the bar follows the shared fuel value instead of the
			// starting 100.
			currentHealth=FirstPersonControl.maxFuel;
			width = currentHealth / 100 * btnHealthWidth/1.23f;
		}
		if(!GunScript.isDroneActive) {
			// DRAW FUEL BAR
			GUI.DrawTexture(new Rect(btnHealthX, btnHealthY + btnHealthHeight*1.22f, btnHealthWidth, btnHealthHeight), clockBG);
			GUI.DrawTexture(new Rect(btnHealthX+ btnHealthX*2.05f, btnHealthY + btnHealthY*2 + btnHealthHeight, width, btnHealthHeight- btnHealthHeight*1.6f ), clockFG);
		}
	}
}
