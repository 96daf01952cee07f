/*
 * Fires tank rockets from a fire button on touch devices or the Z key in the Windows editor, and
 * shows the remaining rocket count. OnGUI draws the button, tests each touch against rectFire and
 * runs a fireRate catch-up loop; ClickRocketButton runs the same loop for the key. FireRocket
 * spends one GameControllerScript.cannonRocket per shot and spawns the rocket and a brief
 * particle. Start must run before OnGUI, since it loads the texture and caches the screen size
 * used for layout.
 */
using UnityEngine;
[System.Serializable]
public class TurretPosition : MonoBehaviour {

	public AudioClip Shot;
	  public int  timer = 50 ;

			public int bulletspeed ;
			float nextFireTime ;
			public int fireRate = 2;


			public GUIStyle rocketFont;

			public Transform bullet;
			public Transform tankCannonParticle;

			public GUISkin guiSkin ;
			
			Texture texFire ;
			Rect rectFire;

			float SW , SH;

			
			bool istexFire = true ;
			

			#region Resolution
			int  btnpauseX , btnpauseY , btnpauseWidth , btnpauseHeight ;
			
			#endregion

			#region FIRE
			
			
			int  btnFireSize , btnPosition ;
			#endregion
			
			
			
			public void  Start (){
				LoadMyResources ();
				SW = Screen.width;
				SH = Screen.height;
				
				// Touch positions count from the bottom of the screen and GUI rectangles from the
				// top, so with SH = 1000 this rect spans y 100 to 316 in touch space, roughly the
				// texture drawn near y 700 in GUI space.
				rectFire = new Rect(SW-SH*0.237f,SH-SH*0.9f,SH*0.216f,SH*0.216f);
				
						btnpauseWidth = Screen.width / 12;
						btnpauseHeight = btnpauseWidth ;
						btnpauseX = Screen.width - btnpauseWidth - (btnpauseWidth / 2);
						btnpauseY = Screen.height / 2 - (btnpauseHeight  / 2);
						btnFireSize = (int)(Screen.height * 0.18f);
						btnPosition = Screen.width - btnFireSize;
			}
			
			public void  OnGUI (){
				// Scales the counter font with screen height, e.g. 900 pixels gives size 20.
				guiSkin.customStyles[1].fontSize=Screen.height/45;
				
				if (!GameControllerScript.isPause && !EnemyBulletCollision.isPlayerDestroyed && !GameControllerScript.gameOver){
				
				
					GUI.DrawTexture(new Rect(SW-SH*0.237f-5,SH*0.7f-5,SH*0.236f,SH*0.236f), texFire);
					if((Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer))
					{
						for(int i= 0; i< Input.touchCount; i++)
						{
							
							
							// istexFire is rewritten for each touch, so the last touch examined
							// decides its value.
							if (rectFire.Contains(Input.GetTouch(i).position) && Input.touchCount >0)
							{
								istexFire = false;
								if (!GameControllerScript.isPause){
									
								
									// If the last scheduled shot is more than one fireRate
									// behind now, it is set just behind now so the loop fires once
									// immediately; otherwise the loop fires once its time passes.
									if (Time.time - fireRate > nextFireTime)
										nextFireTime = Time.time - Time.deltaTime;
									
									// Each pass fires one rocket and moves the schedule one
									// fireRate later; with the default of 2, a held button
									// starting at t = 10 fires at once and next just before t =
									// 12.
									while (nextFireTime < Time.time)
									{
										FireRocket();
										GetComponent<AudioSource>().clip = Shot;
										// The shot sound plays only when the stored "Sound Status"
										// string is "False" or empty.
										string soundstatus=PlayerPrefs.GetString("Sound Status"); 
										if(soundstatus=="False" || soundstatus==string.Empty){
										// Play audio
										GetComponent<AudioSource>().Play();
										}
										nextFireTime += fireRate;
									}
								}
							}
							
							else
							{
								istexFire = true;
								
							}
							
						}
					}
					// The Z key works only in the Windows editor.
					if(Application.platform == RuntimePlatform.WindowsEditor)   //FOR PC
					{
						if (Input.GetKey(KeyCode.Z))
						{
							ClickRocketButton();
						}
						
					}
					// Off touch platforms, a press leaves istexFire false, so one frame draws the
					// larger offset texture as a pressed look, then the flag resets.
					if((Application.platform != RuntimePlatform.Android &&Application.platform != RuntimePlatform.IPhonePlayer)){
						if (!istexFire)
						{
							istexFire = true;
							GUI.DrawTexture(new Rect(SW-SH*0.237f-5,SH*0.7f-5,SH*0.236f,SH*0.236f), texFire);
						}
						else
						{
							GUI.DrawTexture(new Rect(SW-SH*0.237f,SH*0.7f,SH*0.216f,SH*0.216f), texFire);
						}
					}
					GUI.Label(new Rect(SW-SH*0.1f, SH*0.85f, SH*0.1f, SH*0.1f), ""+GameControllerScript.cannonRocket,guiSkin.customStyles[1]);
				}
			}
			
			
			/// <summary>
			/// Repeats the touch path's catch-up loop for keyboard use; clearing istexFire gives
			/// the next OnGUI the pressed look.
			/// </summary>
			public void  ClickRocketButton (){
				istexFire = false;
				if (!GameControllerScript.isPause){
						if (Time.time - fireRate > nextFireTime)
							nextFireTime = Time.time - Time.deltaTime;
						
						while (nextFireTime < Time.time)
						{
							FireRocket();
							GetComponent<AudioSource>().clip = Shot;
							string soundstatus=PlayerPrefs.GetString("Sound Status"); 
								if(soundstatus=="False" || soundstatus==string.Empty){
								// Play audio
								GetComponent<AudioSource>().Play();
								}
							nextFireTime += fireRate;
						}
					
				}else{
					istexFire = true;
				}
				
			}
			
			public void  FireRocket (){
				
				// A shot is spent only while the counter is not zero.
				if (GameControllerScript.cannonRocket != 0)
					{
						GameControllerScript.cannonRocket--;
				
				
							// The rocket starts at this turret's position and rotation; nothing
							// here applies force to it.
							Instantiate(bullet, transform.position, transform.rotation);
						 // Requires an object named "TurretParticlePos", looked up by name for
						 // each shot.
						 Vector3 particlePos = GameObject.Find("TurretParticlePos").transform.position;
			        Quaternion particleRot =GameObject.Find("TurretParticlePos").transform.rotation;
			         


			         
					
						Transform particle = Instantiate(tankCannonParticle, particlePos, particleRot) as Transform;
						Destroy(particle.gameObject, 0.2f);
					}
			}
			public void LoadMyResources(){
				
	// Loads the fire button texture by name from a Resources folder.
	texFire=(Texture) Resources.Load("firebtn", typeof(Texture));
}
}
