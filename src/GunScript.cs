/*
 * Fires machine-gun bullets while an on-screen button on Android or iPhone, or the X key, is held,
 * limited by fireRate. OnGUI sets isMachineFire and calls FireBullet on each GUI event where a
 * control is down. Update reads that flag to start or stop the gun sound and reloads the button
 * texture every frame. FireBullet spawns a short-lived bullet and a muzzle particle. Start resets
 * the static drone flags and sizes the button from the screen.
 */
using UnityEngine;
[System.Serializable]
public class GunScript : MonoBehaviour {
public Rigidbody bullet ;

public Transform gunPosition ;
public AudioClip bulletSound;
public Transform machineGunParticle;
public float fireRate = 0.3f;
float nextFire;

bool  isMachineFire ;

public GUIStyle gunFireTexture;
 Texture machineBulletBtn ;
 Texture droneBtn ;
public  GUISkin guiSkin ;
 string deviceName;
 
public static bool  isDroneActive ;
public static bool  isDroneView ;
public GameObject  DroneCameraObj ;
public GameObject  defaultCam ;
int droneCount ;
public static bool  isDroneButtonActive ;

#region Resolution
int btnMachineGunX , btnMachineGunY , btnMachineGunWidth , btnMachineGunHeight ;

#endregion
public void  Start (){
	isDroneButtonActive = false ;
	isDroneView = false;
	isMachineFire = false ;
	isDroneActive = false ;

		// With a 1200-pixel-wide screen the button is 100 square, at x = 1200 - 100 - 25 = 1075
		// and y = height/2 - 5, using integer division.
		btnMachineGunWidth = Screen.width / 12;
		btnMachineGunHeight = btnMachineGunWidth ;
		btnMachineGunX = Screen.width - btnMachineGunWidth - (btnMachineGunWidth / 4);
		btnMachineGunY = Screen.height / 2 - (btnMachineGunHeight / 18);
}
public void Update (){
	if (isMachineFire==true)
		{
			
			// When the clip is already playing, the flag is cleared, so the sound stops on the
			// next Update unless OnGUI sets the flag again in the meantime.
			if (!GetComponent<AudioSource>().isPlaying)
			{
				// Attach a sound to the audio clip
				GetComponent<AudioSource>().clip= bulletSound;
				string soundstatus=PlayerPrefs.GetString("Sound Status"); 
				if(soundstatus=="False" || soundstatus==string.Empty){
				// Play audio
				GetComponent<AudioSource>().Play();
				}
				isMachineFire= true;
				
			}else {
				isMachineFire = false;
			}
			
		}
		else
		{
			GetComponent<AudioSource>().Stop();
		}
		LoadMyResources ();
	
}
public void OnGUI (){
	if (!GameControllerScript.isPause && !EnemyBulletCollision.isPlayerDestroyed && !GameControllerScript.gameOver){
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer ){
			GUI.DrawTexture(new Rect(btnMachineGunX, btnMachineGunY, btnMachineGunWidth, btnMachineGunHeight ), machineBulletBtn) ;
		
				// RepeatButton is true on every GUI event while the button is held, so release
				// clears the flag.
				if (GUI.RepeatButton(new Rect(btnMachineGunX, btnMachineGunY, btnMachineGunWidth, btnMachineGunHeight ), string.Empty, guiSkin.customStyles[0] ))
				{
					print("aaaaaa") ;
					if (!GameControllerScript.isPause){
						isMachineFire = true ;
						FireBullet() ;
					}
				}
				else {
					isMachineFire = false ;
				
				}
		}
		
		
		
		if (Input.GetKey(KeyCode.X))   //FOR PC
		{
			isMachineFire = true ;
			FireBullet() ;
		}
		
	
	}
}


public void  FireBullet (){
	// With fireRate 0.3, a shot at t = 1.0 blocks further shots until Time.time passes 1.3.
	if (Time.time > nextFire)
	{

		Rigidbody  b = (Rigidbody) Instantiate(bullet, gunPosition.position, Quaternion.identity); //QUATERNION
		b.AddForce(transform.forward * 9000);
		
		Destroy (b.gameObject, 0.5f);
		nextFire = Time.time + fireRate;
	
		//BULLET PARTICLE
		Vector3 particlePos = GameObject.Find("GunPaticlePosition").transform.position;
		// Needs an object named "GunPaticlePosition" and a parent transform, whose rotation
		// orients the particle.
		Transform particle = Instantiate(machineGunParticle, particlePos, transform.parent.rotation)  as Transform;
		Destroy(particle.gameObject, 0.2f);
		
	}
}
public void LoadMyResources(){
	
machineBulletBtn=(Texture) Resources.Load("machine", typeof(Texture));
}
}
