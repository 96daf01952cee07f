using UnityEngine;

[System.Serializable]
public class DroneMoveing : MonoBehaviour {
	public GameObject gamePlayCamObj;
	public Camera gamePlayCam;
	public GameObject defaultCam;
	public Transform droneExplosion;
	public GUIText guitext;
	public bool isDrop;
	private Texture dropDoneBtn;
	public GUISkin guiSkin;

	public void Start () {
	dropDoneBtn = (Texture)Resources.Load("droneBtn",typeof(Texture));
	}
	
	 /// <summary>
	 /// Draws nothing yet; the pause, player-destroyed and game-over check has an empty body.
	 /// </summary>
	 public void OnGUI () {
		
		if(GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed||GameControllerScript.gameOver)
		{
		
		}
	}
}
