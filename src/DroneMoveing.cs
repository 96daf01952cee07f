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
	 /// During live play, until the drone has been dropped in this mission, draws the drone button;
	 /// pressing it switches to the drone's camera, the reverse of what Drone does when the strike ends.
	 /// </summary>
	 public void OnGUI () {
		
		if(GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed||GameControllerScript.gameOver)
		{
			return;
		}
		if(!isDrop && GUI.Button(new Rect(Screen.width*0.89f,Screen.height*0.2f,Screen.height*0.1f,Screen.height*0.1f),dropDoneBtn))
		{
			isDrop=true;
			GunScript.isDroneView=true;
			GunScript.isDroneActive=true;
			gamePlayCamObj.SetActive(true);
			defaultCam.SetActive(false);
		}
	}
}
