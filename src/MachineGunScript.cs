/*
 * Lets a machine gun turn toward the object named "Player Tank" and shoot short-lived bullets at
 * it while the game is live. It fires only when the tank is closer than 25 units. Its clip plays
 * while it is firing, when the "Sound Status" preference is "False" or empty.
 */
using UnityEngine;

[System.Serializable]
public class MachineGunScript : MonoBehaviour {
	public Transform target;
	public Transform bulletPosition;
	public Transform bulletRotation;
	public GameObject bullet;
	public AudioClip machineGunSound;
	private float fireRate=0.2f;
	private float machineGunDelay=3f;
	private float nextTimeFire;
	public float nextFire;
	public float bulletSpeed=8.0f;
	public float speed;
	private float distance;
	private bool isMachineFire;
	// Use this for initialization
	public void Start ()
	{
		isMachineFire=false;
		target= GameObject.Find("Player Tank").transform;
	}
	
	// Update is called once per frame
	public void Update ()
	{
		if(GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed||GameControllerScript.gameOver)
			return;
		
			if(!GameControllerScript.isPause)
			{
				if(isMachineFire)
				if(!audio.isPlaying)
				{
					audio.clip = machineGunSound;
					string  soundState=PlayerPrefs.GetString("Sound Status");
					
					if( soundState=="False" || soundState==string.Empty)
					audio.Play();
					isMachineFire=true;
				}
				else
				isMachineFire=false;
				if(!EnemyBulletCollision.isPlayerDestroyed)
				{
					Vector3 targetDir = target.position - transform.position;
					distance= Vector3.Distance(target.position,transform.position);
					// Distance is never negative, so only the 25-unit limit applies: 24.9 fires
					// and 25 does not.
					if(!(distance>=25 || distance<=-25))
					{
						float step = speed * Time.deltaTime;
						// Turns the forward axis toward -targetDir, matching the bullets' local -z
						// launch direction, at most speed*deltaTime radians per frame.
						Vector3 newDir = Vector3.RotateTowards(transform.forward, -targetDir, step, 0);
						transform.rotation = Quaternion.LookRotation(newDir);
						Invoke("FireBullet",0);
						
					}
				}
			}
	}
	public void FireBullet()
	{
		if(Time.time>nextFire)
		{
			isMachineFire=true;
			GameObject myBullet = (GameObject) Instantiate
				(bullet, bulletPosition.position, bulletRotation.rotation);
			myBullet.rigidbody.velocity =
				transform.TransformDirection(new Vector3(0,0,-bulletSpeed));
			// Keeps a new bullet from colliding with its own gun.
			Physics.IgnoreCollision(myBullet.collider, collider);
			// At the default 8 units per second, a bullet travels about 4 units in its half-second
			// life.
			Destroy (myBullet.gameObject, 0.5f);
			// Limits firing to one bullet every 0.2 seconds, however often Update calls
			// FireBullet.
			nextFire = Time.time + fireRate;
		}
	}
}
