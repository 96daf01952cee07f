/*
 * Runs the drone strike while the drone view is on: a click in the editor, or the end of a first
 * touch on other platforms, casts a ray from the drone camera into the scene. The point hit goes
 * into the static hitPosition, and isDrop is set for the same frame. The isDrop branch then spends
 * the drone's single strike and picks an outcome by the tag of the collider hit. That branch also
 * starts a three-second timer, after which the default camera returns and the drone object
 * switches itself off.
 */
using UnityEngine;

[System.Serializable]
public class Drone : MonoBehaviour {
	public float speed=2;
	public DroneMoveing SDroneMoving;
	public GunScript SGunScript;
	public GameObject droneExplosion;
	public Ray ray;
	public RaycastHit hit;
	[System.NonSerialized]
	public static Vector3 hitPosition;
	public float mytime;
	private bool isTime;
	public bool isDrop;
	/// <summary>
	/// Cleared after the first strike, so each drone activation can strike only once.
	/// </summary>
	public bool isHiting=true;
	
	// Use this for initialization
	public void Start () 
	{
	
	}
	
	// Update is called once per frame
	public void Update () 
	{
		// The two unbraced ifs nest: input is read only while this drone can still strike and
		// GunScript reports the drone view.
		if(isHiting)
		if(GunScript.isDroneView)
		{
			// The rightmost 100 pixels start no strike. On a 1280-pixel-wide screen, only x below
			// 1180 counts.
			Rect strikeArea = new Rect(0,0,Screen.width-100,Screen.height);
			if(Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsEditor)
			{
				if((strikeArea.Contains(Input.mousePosition))&&(Input.GetMouseButtonDown(0))){
					isDrop=true;
					// The deadline is set here, but it only takes effect once the isDrop branch
					// sets isTime.
					mytime=Time.time+3;
					ray = SDroneMoving.gamePlayCam.ScreenPointToRay(Input.mousePosition);
					if (Physics.Raycast(ray, out hit)) {
						hitPosition = hit.point;
						print("hit: "+hit.collider.gameObject.tag);
				
					} 
				}
			}
		else if(Input.touchCount>0 && strikeArea.Contains(Input.GetTouch(0).position))
				if(Input.GetTouch(0).phase == TouchPhase.Ended) 
				{
						isDrop=true;
						mytime=Time.time+3;
						ray =SDroneMoving.gamePlayCam.ScreenPointToRay(Input.GetTouch(0).position);
						if (Physics.Raycast(ray, out hit)) {
							hitPosition = hit.point;

							print("hit: "+hit.collider.gameObject.tag);
						}
				}
			}
		
		if(isTime)
		if(Time.time>mytime)
		{
			// Undoes what the drone button in DroneMoveing switched on. Deactivating this object
			// also stops its Update.
			GunScript.isDroneView=false;
			transform.gameObject.SetActive(false);
			SDroneMoving.gamePlayCamObj.SetActive(false);
			SDroneMoving.defaultCam.SetActive(true);
			isTime=false;
		}
		if(isDrop)
		{
			print("True");
			isDrop = false;
			isHiting=false;
			// Runs in the same frame as the tap, before the tag checks.
			GunScript.isDroneActive=false;
			// A tap that missed every collider leaves hit without a collider and takes the miss
			// branch below.
			if(hit.collider != null && (hit.collider.gameObject.tag=="MachineGun" || hit.collider.gameObject.tag=="MachineGun2"||hit.collider.gameObject.tag=="MachineGun3" || hit.collider.gameObject.tag=="MachineGun4"||hit.collider.gameObject.tag=="MachineGun5" || hit.collider.gameObject.tag=="MachineGun6"||hit.collider.gameObject.tag=="MachineGun7" || hit.collider.gameObject.tag=="MachineGun8"))
			{
				isTime=true;
				Instantiate(droneExplosion,hitPosition,transform.rotation);
				// Hit targets are deactivated, not destroyed.
				hit.transform.gameObject.SetActive(false);
				// Machine gun tags raise the machine gun count and enemy tags raise the tank
				// count. The third group of tags raises no counter.
				GameControllerScript.machineGunDestroyedCount++;
			}
			else if(hit.collider != null && (hit.collider.gameObject.tag=="Enemy1" || hit.collider.gameObject.tag=="Enemy2"||hit.collider.gameObject.tag=="Enemy3" || hit.collider.gameObject.tag=="Enemy4"||hit.collider.gameObject.tag=="Enemy5" || hit.collider.gameObject.tag=="Enemy6"||hit.collider.gameObject.tag=="Enemy7" || hit.collider.gameObject.tag=="Enemy8"||hit.collider.gameObject.tag=="Enemy9" || hit.collider.gameObject.tag=="Enemy10"||hit.collider.gameObject.tag=="Enemy11" || hit.collider.gameObject.tag=="Enemy12"))
			{
				isTime=true;
				Instantiate(droneExplosion,hitPosition,transform.rotation);
				hit.transform.gameObject.SetActive(false);
				GameControllerScript.tankDestroyedCount++;
			}
			else if(hit.collider != null && (hit.collider.gameObject.tag=="CannonNormal1" || hit.collider.gameObject.tag=="CannonNormal2"||hit.collider.gameObject.tag=="CannonNormal3" || hit.collider.gameObject.tag=="CannonNormal4"||
			        hit.collider.gameObject.tag=="RocketLancher" || hit.collider.gameObject.tag=="OilTanker1"||hit.collider.gameObject.tag=="OilTanker2" || hit.collider.gameObject.tag=="OilTanker3"||hit.collider.gameObject.tag=="OilTanker4" || hit.collider.gameObject.tag=="OilTanker5"||hit.collider.gameObject.tag=="OilTanker6" || hit.collider.gameObject.tag=="OilTanker7"||hit.collider.gameObject.tag=="OilTanker8" || hit.collider.gameObject.tag=="OilTanker9"||hit.collider.gameObject.tag=="OilTanker10"||hit.collider.gameObject.tag=="OilTanker11" || hit.collider.gameObject.tag=="OilTanker12")){
				isTime=true;
				Instantiate(droneExplosion,hitPosition,transform.rotation);
				hit.transform.gameObject.SetActive(false);
			}
			else
			{
				// Only the miss explosion is removed after two seconds; explosions on hit targets
				// stay in the scene.
				GameObject explosion=(GameObject)Instantiate(droneExplosion,hitPosition,transform.rotation);
			
				Destroy(explosion,2f);
				isTime=true;
			}
		}
	}
}
