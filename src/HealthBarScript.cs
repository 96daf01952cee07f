/*
 * Draws a health bar through Unity's immediate-mode GUI, hidden while the game is paused or over,
 * the player is destroyed, or a drone is active. Start sizes the bar from the screen width. OnGUI
 * scales the foreground width by currentHealth read as a percentage, first copying the shared max
 * health into it while the health-fall flag is set.
 */
using UnityEngine;

[System.Serializable]
public class HealthBarScript : MonoBehaviour
{
	public Texture2D clockBG;
	public Texture2D clockFG;

	public float clockFGMaxWidth;
	public float currentHealth;
	private float startTime;
	private int btnHealthX;
	private int btnHealthY;
	private int btnHealthWidth;
	private int btnHealthHeight;
	
	// Use this for initialization
	public virtual void Start ()
	{
		startTime = 10f;
		clockFGMaxWidth = clockFG.width;             
		currentHealth = 100;
        btnHealthWidth = Screen.width / 3;
        // On a 1200-pixel screen this gives width 400, height 50, and X and Y 25.
        btnHealthHeight = btnHealthWidth / 8;
        btnHealthX = btnHealthHeight/2;
        btnHealthY = btnHealthX;
    }
	
	public virtual void OnGUI ()
	{        
        if (GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed || GameControllerScript.gameOver) return;
       
        float fgWidth;
       
        if (!GameControllerScript.isHealthFall)
           fgWidth = (currentHealth / 100) * btnHealthWidth / 1.23f;
        else
        {
            currentHealth = GameControllerScript.maxHealth;
            fgWidth = (currentHealth / 100) * btnHealthWidth / 1.23f;
        }

		if(!GunScript.isDroneActive)
        {
			GUI.DrawTexture(new Rect(btnHealthX, btnHealthY, btnHealthWidth, btnHealthHeight), clockBG);
           	// With X and Y at 25, the foreground starts at (75, 65).
           	GUI.DrawTexture(new Rect(btnHealthX + (btnHealthX*2), btnHealthY + (btnHealthY*1.6f), fgWidth, btnHealthHeight - (btnHealthHeight*1.6f)), clockFG);
		}
	}
}
