/*
 * Draws a fixed-position "Rocket" button and a rocket counter, firing on click at most once per
 * fireRate seconds. FireRocket spends one GameControllerScript.cannonRocket and launches the
 * bullet from the object named "TurrePosition", pushed along this transform's negative right axis.
 * It removes the bullet after half a second and shows a 0.2-second particle at
 * "TurretParticlePos".
 */
using UnityEngine;

[System.Serializable]
public class TurretScript : MonoBehaviour {
    /**
     * for rocket fire
     */
    public Rigidbody bullet ;
    public AudioClip bulletSound;
    public Quaternion cannonBulletRotation ;
    public Transform tankCannonParticle;
    float nextFireTime ;
    public int fireRate = 2;
    public GUIStyle rocketFont;

    public void OnGUI (){
        
        // The rectangle uses fixed pixel offsets from the screen's right edge and middle, so it
        // does not scale with resolution.
        if (GUI.Button(new Rect(Screen.width-180, Screen.height/2+240, 60, 60), "Rocket")){
            // If the last scheduled shot is older than fireRate, the schedule moves just behind
            // now so one rocket fires at once; the loop then advances it by fireRate per shot.
            if (Time.time - fireRate > nextFireTime)
                nextFireTime = Time.time - Time.deltaTime;
				
            while (nextFireTime < Time.time)
            {
                FireRocket();
                GetComponent<AudioSource>().clip = bulletSound;
                // The sound plays on every shot, with no sound preference check.
                GetComponent<AudioSource>().Play();
                nextFireTime += fireRate;
            }
		
        }
        GUI.Label (new Rect (Screen.width - 300, Screen.height/11, 200, 100), "Rocket :" + GameControllerScript.cannonRocket ,rocketFont);
	
    }

    public void FireRocket(){

        if (GameControllerScript.cannonRocket != 0) {
			
            GameControllerScript.cannonRocket--;
            Rigidbody b = Instantiate(bullet, GameObject.Find("TurrePosition").transform.position, cannonBulletRotation) as Rigidbody;
            b.AddForce(transform.right * -15000);
            Destroy (b.gameObject, 0.5f);
            Vector3 particlePos = GameObject.Find("TurretParticlePos").transform.position;
       		 Quaternion particleRot =GameObject.Find("TurretParticlePos").transform.rotation;
         

				
			Transform particle = Instantiate(tankCannonParticle, particlePos, particleRot) as Transform;
			Destroy(particle.gameObject, 0.2f);
        }
    }
}
