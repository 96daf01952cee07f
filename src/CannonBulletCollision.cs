/*
 * Decides what a cannon shell does on impact. OnCollisionEnter compares the hit object's tag
 * against a long run of separate checks. For the matching tag it plays sound through
 * PlayExplosionSound, spawns blast, wreck and fire prefabs, adds score to static counters on
 * GameControllerScript, and destroys the shell. Scenery tags only get a small blast at the shell,
 * while cannons, machine guns, oil tankers, the launcher, the head office and enemy tanks are
 * destroyed themselves and replaced by wreck prefabs. Static fields are shared by every shell
 * instance, so the launcher hit count builds up across shots from different shells.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CannonBulletCollision : MonoBehaviour {

	/// <summary>
	/// Played by PlayExplosionSound at the shell's position whenever the saved sound setting allows
	/// it.
	/// </summary>
	public AudioClip explosionSound;
	public AnimationClip dieenemy;
	public GameObject enemy;
	/// <summary>
	/// Large blast spawned for a destroyed target; each copy made in the branches below is removed
	/// after timeOut seconds.
	/// </summary>
	public Transform dieEffectsPrefab;
	/// <summary>
	/// Small blast spawned for scenery hits, wreck hits and hits that don't destroy the target;
	/// each copy is removed after timeOut.
	/// </summary>
	public Transform smallExplosion;
	/// <summary>
	/// Fire placed on wrecks. Some branches remove it after largeExpTimeOut and others leave it in
	/// the scene.
	/// </summary>
	public Transform fireEffect;
	/// <summary>
	/// Lifetime in seconds of every blast copy. With the default 3, a blast spawned at time t goes
	/// at t + 3. A value set in the inspector replaces this default.
	/// </summary>
	public float timeOut = 3.0f;
	/// <summary>
	/// Lifetime of the fire effects in the branches that schedule their removal; 7 seconds unless
	/// the inspector sets another value.
	/// </summary>
	public float largeExpTimeOut = 7f;
	/// <summary>
	/// Static, so all shells share one count. The enemy tank branch raises it and sets it back to 0
	/// within the same hit.
	/// </summary>
	static int tankDestroyCount;

	//Cannon GameObject re-assignment
	public GameObject normalCannon1;
	public GameObject normalCannon2;
	public GameObject normalCannon3;
	public GameObject normalCannon4;

	/// <summary>
	/// Wreck prefab placed where a CannonNormal1 target stood, at zero rotation.
	/// </summary>
	public GameObject cannonlDestroy;

	//OilTanker Gameobject re-assignment
	public GameObject oilTanker1;
	public GameObject oilTanker2;

	/// <summary>
	/// Wreck prefab used by every oil tanker branch and also by the Camp branch. It is always
	/// rotated -90 on x and 90 on y.
	/// </summary>
	public GameObject oilTankerDestroyed;

	//RocketLanucher Gameobject reassignment and destroy Count
	public GameObject rocketLanucherNormal;
	/// <summary>
	/// Spawned on the launcher's third hit, at a position offset from rocketLanucherNormal and with
	/// its rotation.
	/// </summary>
	public GameObject rocketLanucherDestroy;

	/// <summary>
	/// Shared by all shells and kept across scene loads. The launcher breaks on the third hit, and
	/// the count starts again.
	/// </summary>
	static int rocketLanucherCollisionCount;

	//Machine gun re-assignment and machine Destroy

	public GameObject destroyMachine;
	public GameObject normalMachineGun;
	/// <summary>
	/// Public and static, so any script can read it. It is set to true only in the MachineGun7
	/// branch, and nothing here sets it back to false.
	/// </summary>
	static public bool isMachineDestroy = false;
	
	// Head Office Gameobject re-assignment
	public GameObject DestroyHeadOffice;
	
	/// <summary>
	/// Unity calls this when the shell's collider first touches another. Because it returns
	/// IEnumerator, Unity runs it as a coroutine, which lets one branch wait with yield. The tag
	/// tests are separate ifs rather than else-ifs, but a GameObject has one tag, so at most one
	/// branch acts per call. Destroy only marks an object for removal at the end of the frame, so
	/// the code after Destroy(gameObject) in a branch still runs.
	/// </summary>
	public IEnumerator OnCollisionEnter (Collision other) {
		// The physics engine stops reporting contacts between this shell and the collider it just
		// hit, so a shell that stays alive cannot enter the same branch again through that
		// collider.
		Physics.IgnoreCollision (other.collider, collider);
		
		//if it is Terrain
		if(other.gameObject.tag == "Terrain")
		{
			// Pattern repeated by the scenery tags below: sound, a small blast at the shell's own
			// position and rotation, blast removal after timeOut, then the shell is removed. The
			// object that was hit is left untouched.
			PlayExplosionSound();
			Transform instance = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
			Destroy(instance.gameObject, timeOut);
			Destroy(gameObject);
		}

		if(other.gameObject.tag == "animals")
		{
			// The shell is turned by -54.25 degrees about its local z axis and is not destroyed,
			// so it stays in the scene after touching an animal.
			transform.Rotate (0, 0, -54.25f);
			print ("yes..");
		}
		
		//if it is WoodenHouse
		
		if(other.gameObject.tag == "WoddenHouse")
		{
			PlayExplosionSound();
			Transform instance = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
			Destroy(instance.gameObject, timeOut);
			Destroy(gameObject);
		}

		if(other.gameObject.tag == "Fench")
		{
			// Only writes to the log; the shell and the fence both stay.
			print ("True French");
		}

		if(other.gameObject.tag == "Tower")
		{
			PlayExplosionSound();
			Transform instance = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
			Destroy(instance.gameObject, timeOut);
			Destroy(gameObject);
		}

		if(other.gameObject.tag == "BrickBlock")
		{
			PlayExplosionSound();
			Transform instance = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
			Destroy(instance.gameObject, timeOut);
			Destroy(gameObject);
		}

		if(other.gameObject.tag == "Help")
		{
			PlayExplosionSound();
			Transform instance = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
			Destroy(instance.gameObject, timeOut);
			Destroy(gameObject);
		}

		if(other.gameObject.tag == "Container")
		{
			PlayExplosionSound();
			Transform instance = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
			Destroy(instance.gameObject, timeOut);
			Destroy(gameObject);

		}

		if(other.gameObject.tag == "Box")
		{
			PlayExplosionSound();
			Transform instance = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
			Destroy(instance.gameObject, timeOut);
			Destroy(gameObject);

		}

		//if it is Camp
		
		if(other.gameObject.tag == "Camp")
		{
			PlayExplosionSound();

			// The effect goes where the Camp that was hit stands.
			Vector3 campPosition = other.gameObject.transform.position;
			
			//Destroys Camp
			Destroy(other.gameObject);
			
			// The blast uses the camp position saved before the Destroy call, with a level
			// rotation.
			Transform instance = (Transform)Instantiate(dieEffectsPrefab, campPosition, Quaternion.Euler(0,0,0));
			Destroy(instance.gameObject, timeOut);
			// The wreck and fire go to a fixed world point, the same point the OilTanker3 branch
			// uses, not to the camp's position.
			Instantiate(oilTankerDestroyed, new Vector3(94.26973f, 0.9029191f, 62.94265f), Quaternion.Euler(-90,90,0));
			Transform largeExpInstance = (Transform)Instantiate(fireEffect, new Vector3(94.26973f, 0.9029191f, 62.94265f), Quaternion.Euler(0,0,0));
			Destroy(largeExpInstance.gameObject, largeExpTimeOut);
			Destroy(gameObject);

		}

		//if it is Tent

		if(other.gameObject.tag == "Tent")
		{
			PlayExplosionSound();
			Transform instance = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
			Destroy(instance.gameObject, timeOut);
			Destroy(gameObject);

		}
		//if it is SignalStop

		if(other.gameObject.tag == "SignalStop")
		{
			PlayExplosionSound();
			Transform instance = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
			Destroy(instance.gameObject, timeOut);
			Destroy(gameObject);

		}

		//if it is Factory

		if(other.gameObject.tag == "Factory")
		{
			PlayExplosionSound();
			Transform instance = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
			Destroy(instance.gameObject, timeOut);
			Destroy(gameObject);
		}

		//if it is GraveYard
		if(other.gameObject.tag == "GraveYard")
		{
			PlayExplosionSound();
			Transform instance = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
			Destroy(instance.gameObject, timeOut);
			Destroy(gameObject);
		}

		//if it is WreckedBuilding

		if(other.gameObject.tag == "WreckedBuilding")
		{
			PlayExplosionSound();
			Transform instance = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
			Destroy(instance.gameObject, timeOut);
			Destroy(gameObject);
		}

		//if it is OilDrum
		
		if(other.gameObject.tag == "OilDrum")
		{
			PlayExplosionSound();
			Transform instance = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
			Destroy(instance.gameObject, timeOut);
			Destroy(gameObject);

		}


		//if it is CannonNormal1
		
		if(other.gameObject.tag == "CannonNormal1")
		{
			// Each cannon kill adds 5 XP and one to the cannon tally kept on GameControllerScript.
			GameControllerScript.xpPoint += 5;
			GameControllerScript.cannonGunDestroyedCount ++;

			PlayExplosionSound();
			
			// The position is looked up by tag. FindGameObjectWithTag returns one active object
			// with that tag, so with a single CannonNormal1 in the scene this is the cannon that
			// was hit; with several it may be another one.
			Vector3 cannonPosition = GameObject.FindGameObjectWithTag("CannonNormal1").transform.position;
			
			//Destroys Cannon
			
			Destroy(other.gameObject);
			
			// The blast is removed after timeOut. The wreck placed next gets no timed removal, so
			// it stays.
			Transform instance = (Transform)Instantiate(dieEffectsPrefab, cannonPosition, Quaternion.Euler(0,0,0));
			Destroy(instance.gameObject, timeOut);

			// The cannon wreck and its fire take the cannon's place.
			Instantiate(cannonlDestroy, cannonPosition, Quaternion.Euler(0,0,0));

			Transform largeExpInstance = (Transform)Instantiate(fireEffect, cannonPosition, Quaternion.Euler(0,0,0));
			Destroy(largeExpInstance.gameObject, largeExpTimeOut);

			Destroy(gameObject);
			
		}

		//If it is RocketLanucher

		if(other.gameObject.tag == "RocketLanucher")
		{
			// XP is added on every launcher hit, not only the last one, so the three hits that
			// break it give 30 XP in all.
			GameControllerScript.xpPoint += 10;
			// Because the count is static, two hits from one shell and a third from another still
			// break the launcher.
			rocketLanucherCollisionCount++;
			// The counter starts again once the launcher breaks, so a replayed level needs three
			// hits too.
			if(rocketLanucherCollisionCount == 3)
			{
				rocketLanucherCollisionCount = 0;
				GameControllerScript.isRocketLanucherDestroyed = true;
				PlayExplosionSound();
				
				// The wreck is offset from the intact launcher by -9 on x, +0.5 on y and -7 on z.
				// A launcher at (10, 0, 20) gets its wreck at (1, 0.5, 13). Position and rotation
				// are read before the launcher is destroyed.
				Vector3 wreckPosition = new Vector3(rocketLanucherNormal.transform.position.x - 9, rocketLanucherNormal.transform.position.y + 0.5f,rocketLanucherNormal.transform.position.z - 7);
				Quaternion wreckRotation = rocketLanucherNormal.transform.rotation;
				// Separate scene objects are removed by name. GameObject.Find searches only active
				// objects, so a piece that is inactive is not found.
				Destroy(GameObject.Find("pac_3_lau0"));
				Destroy(GameObject.Find("pac_3_laun"));
				Destroy(GameObject.Find("window"));

				Destroy(other.gameObject); // Destroys the RocketLanucher Normal

				Instantiate(rocketLanucherDestroy,wreckPosition,wreckRotation); // Instantiate the Rocketlanucher Destroyed version
				
				Transform instance = (Transform)Instantiate(dieEffectsPrefab, wreckPosition, wreckRotation);
				Destroy(instance.gameObject, timeOut);

				// This fire goes to a fixed world point and gets no timed Destroy here, so it
				// stays in the scene.
				Instantiate(fireEffect,new Vector3(-52.79785f,0.798625f,-0.6848311f),Quaternion.Euler(0,0,0));
				
				Destroy(gameObject);
			}
		
			else
			{
				// A hit that doesn't break the launcher gets only the small blast at the shell,
				// with no sound.
				Transform instance = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
				Destroy(instance.gameObject, timeOut);
				Destroy(gameObject);
			}
			
		}


		//if it is MachineGun
		
		if(other.gameObject.tag == "MachineGun")
		{
			// Each machine gun tag scores 3 XP and adds one to machineGunDestroyedCount.
			GameControllerScript.xpPoint += 3;
			GameControllerScript.machineGunDestroyedCount ++;

			PlayExplosionSound();
			
			// Same tag lookup as in the cannon branch, made before the gun is destroyed.
			Vector3 machineGunPosition = GameObject.FindGameObjectWithTag("MachineGun").transform.position;
			
			//Destroys MachineGun
			
			Destroy(other.gameObject);
			
			Transform instance = (Transform)Instantiate(dieEffectsPrefab, machineGunPosition, Quaternion.Euler(0,0,0));
			Destroy(instance.gameObject, timeOut);
			// The machine gun wreck is not removed later, so it stays where the gun stood.
			Instantiate(destroyMachine, machineGunPosition, Quaternion.Euler(0,0,0));
			Transform largeExpInstance = (Transform)Instantiate(fireEffect, machineGunPosition, Quaternion.Euler(0,0,0));

			// The shell stays alive for 60 seconds here before it is removed. The fire effect is
			// removed largeExpTimeOut seconds after that wait; it is scheduled now, as another hit
			// may destroy the shell and end this wait. The IgnoreCollision call above keeps this
			// shell from scoring the destroyed target again while it waits.
			Destroy(largeExpInstance.gameObject, 60 + largeExpTimeOut);
			yield return new WaitForSeconds(60);
			
			Destroy(gameObject);
			
		}

		//if it is MachineGun2
		
		if(other.gameObject.tag == "MachineGun2")
		{
			GameControllerScript.xpPoint += 3;
			GameControllerScript.machineGunDestroyedCount ++;
			
			PlayExplosionSound();
			
			Vector3 machineGunPosition = GameObject.FindGameObjectWithTag("MachineGun2").transform.position;
			
			//Destroys MachineGun2
			
			Destroy(other.gameObject);
			
			Transform instance = (Transform)Instantiate(dieEffectsPrefab, machineGunPosition, Quaternion.Euler(0,0,0));
			Destroy(instance.gameObject, timeOut);
			Instantiate(destroyMachine, machineGunPosition, Quaternion.Euler(0,0,0));
			Transform largeExpInstance = (Transform)Instantiate(fireEffect, machineGunPosition, Quaternion.Euler(0,0,0));
			// Unlike the MachineGun branch, this fire is removed after largeExpTimeOut and the
			// shell goes at once, with no wait.
			Destroy(largeExpInstance.gameObject, largeExpTimeOut);
			
			Destroy(gameObject);
			
		}

		//if it is MachineGun3
		
		if(other.gameObject.tag == "MachineGun3")
		{
			GameControllerScript.xpPoint += 3;
			GameControllerScript.machineGunDestroyedCount ++;
			
			PlayExplosionSound();
			
			Vector3 machineGunPosition = GameObject.FindGameObjectWithTag("MachineGun3").transform.position;
			
			//Destroys MachineGun3
			
			Destroy(other.gameObject);
			
			Transform instance = (Transform)Instantiate(dieEffectsPrefab, machineGunPosition, Quaternion.Euler(0,0,0));
			Destroy(instance.gameObject, timeOut);
			Instantiate(destroyMachine, machineGunPosition, Quaternion.Euler(0,0,0));
			Transform largeExpInstance = (Transform)Instantiate(fireEffect, machineGunPosition, Quaternion.Euler(0,0,0));
			Destroy(largeExpInstance.gameObject, largeExpTimeOut);
			
			Destroy(gameObject);
			
		}

		//if it is MachineGun4
		
		if(other.gameObject.tag == "MachineGun4")
		{
			GameControllerScript.xpPoint += 3;
			GameControllerScript.machineGunDestroyedCount ++;
			
			PlayExplosionSound();
			
			Vector3 machineGunPosition = GameObject.FindGameObjectWithTag("MachineGun4").transform.position;
			
			//Destroys MachineGun4
			
			Destroy(other.gameObject);
			
			Transform instance = (Transform)Instantiate(dieEffectsPrefab, machineGunPosition, Quaternion.Euler(0,0,0));
			Destroy(instance.gameObject, timeOut);
			Instantiate(destroyMachine, machineGunPosition, Quaternion.Euler(0,0,0));
			Transform largeExpInstance = (Transform)Instantiate(fireEffect, machineGunPosition, Quaternion.Euler(0,0,0));
			Destroy(largeExpInstance.gameObject, largeExpTimeOut);
			
			Destroy(gameObject);
			
		}

		//if it is MachineGun5
		
		if(other.gameObject.tag == "MachineGun5")
		{
			GameControllerScript.xpPoint += 3;
			GameControllerScript.machineGunDestroyedCount ++;
			
			PlayExplosionSound();
			
			Vector3 machineGunPosition = GameObject.FindGameObjectWithTag("MachineGun5").transform.position;
			
			//Destroys MachineGun5
			
			Destroy(other.gameObject);
			
			Transform instance = (Transform)Instantiate(dieEffectsPrefab, machineGunPosition, Quaternion.Euler(0,0,0));
			Destroy(instance.gameObject, timeOut);
			Instantiate(destroyMachine, machineGunPosition, Quaternion.Euler(0,0,0));
			Transform largeExpInstance = (Transform)Instantiate(fireEffect, machineGunPosition, Quaternion.Euler(0,0,0));
			Destroy(largeExpInstance.gameObject, largeExpTimeOut);
			
			Destroy(gameObject);
			
		}

		//if it is MachineGun6
		
		if(other.gameObject.tag == "MachineGun6")
		{
			GameControllerScript.xpPoint += 3;
			GameControllerScript.machineGunDestroyedCount ++;
			
			PlayExplosionSound();
			
			Vector3 machineGunPosition = GameObject.FindGameObjectWithTag("MachineGun6").transform.position;
			
			//Destroys MachineGun6
			
			Destroy(other.gameObject);
			
			Transform instance = (Transform)Instantiate(dieEffectsPrefab, machineGunPosition, Quaternion.Euler(0,0,0));
			Destroy(instance.gameObject, timeOut);
			Instantiate(destroyMachine, machineGunPosition, Quaternion.Euler(0,0,0));
			Transform largeExpInstance = (Transform)Instantiate(fireEffect, machineGunPosition, Quaternion.Euler(0,0,0));
			Destroy(largeExpInstance.gameObject, largeExpTimeOut);
			
			Destroy(gameObject);
			
		}

		//if it is MachineGun7
		
		if(other.gameObject.tag == "MachineGun7")
		{
			GameControllerScript.xpPoint += 3;
			GameControllerScript.machineGunDestroyedCount ++;

			PlayExplosionSound();

			Destroy(other.gameObject);
			
			// The wreck and blast use the position of the object tagged MachBox7, not the gun's
			// own position. If no active object has that tag, the lookup returns null and reading
			// its transform throws.
			Vector3 destroyPosition = GameObject.FindGameObjectWithTag("MachBox7").transform.position;
			Instantiate(destroyMachine, destroyPosition, Quaternion.Euler(0,0,0));

			// This branch uses the small blast rather than dieEffectsPrefab and spawns no fire.
			Transform instance = (Transform)Instantiate(smallExplosion, destroyPosition, Quaternion.Euler(0,0,0));
			Destroy(instance.gameObject, timeOut);
			// Raised only after the wreck and blast are in place.
			isMachineDestroy = true;
			Destroy(gameObject);

		}

		//if it is MachineGun8
		
		if(other.gameObject.tag == "MachineGun8")
		{
			GameControllerScript.xpPoint += 3;
			GameControllerScript.machineGunDestroyedCount ++;

			PlayExplosionSound();
			
			Vector3 machineGunPosition = GameObject.FindGameObjectWithTag("MachineGun8").transform.position;
			
			//Destroys MachineGun8
			
			Destroy(other.gameObject);
			
			Transform instance = (Transform)Instantiate(dieEffectsPrefab, machineGunPosition, Quaternion.Euler(0,0,0));
			Destroy(instance.gameObject, timeOut);
			Instantiate(destroyMachine, machineGunPosition, Quaternion.Euler(0,0,0));
			Transform largeExpInstance = (Transform)Instantiate(fireEffect, machineGunPosition, Quaternion.Euler(0,0,0));
			Destroy(largeExpInstance.gameObject, largeExpTimeOut);

			Destroy(gameObject);
			
		}

		//if it is CannonDestroy

		if(other.gameObject.tag == "CannonDestroy")
		{
			// Hitting a wreck that is already placed only makes a small blast and adds no score.
			PlayExplosionSound();
			Transform instance = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
			Destroy(instance.gameObject, timeOut);
			Destroy(gameObject);
		}

		//if it is RocketDestroy
		
		if(other.gameObject.tag == "RocketDestroy")
		{
			PlayExplosionSound();
			Transform instance = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
			Destroy(instance.gameObject, timeOut);
			Destroy(gameObject);
		}

		//if it is OilTanker1
		
		if(other.gameObject.tag == "OilTanker1")
		{
			// Each oil tanker kill scores 3 XP and adds one to oilTankerDestroyedCount.
			GameControllerScript.xpPoint += 3;
			GameControllerScript.oilTankerDestroyedCount ++;

			// Tankers 1 and 2 use fixed world points for the blast, wreck and fire instead of a
			// tag lookup. Their fires get no timed Destroy here.
			Vector3 oilTankerPosition = new Vector3(8.932901f,-2.003779f,66.17589f);
			
			PlayExplosionSound();
			
			//Destroys OilTanker1
			
			Destroy(other.gameObject);
			
			Transform instance = (Transform)Instantiate(dieEffectsPrefab, oilTankerPosition, Quaternion.Euler(0,0,0));
			Destroy(instance.gameObject, timeOut);
			// Every tanker has its own fixed wreck point. A wreck and its fire share a point, or
			// nearly so, as with tanker 1's x values 24.76915 and 24.80529.
			Instantiate(oilTankerDestroyed, new Vector3(24.76915f, -0.2718631f, 68.84282f), Quaternion.Euler(-90,90,0));
			Instantiate(fireEffect, new Vector3(24.80529f, -0.2718631f, 68.84282f), Quaternion.Euler(0,0,0));
			Destroy(gameObject);
			
		}

		if(other.gameObject.tag == "OilTanker2")
		{
			GameControllerScript.xpPoint += 3;
			GameControllerScript.oilTankerDestroyedCount ++;
			
			Vector3 oilTankerPosition = new Vector3(31.61447f,-2.003779f,66.17589f);
			
			PlayExplosionSound();
			
			//Destroys OilTanker2
			
			Destroy(other.gameObject);
			
			Transform instance = (Transform)Instantiate(dieEffectsPrefab, oilTankerPosition, Quaternion.Euler(0,0,0));
			Destroy(instance.gameObject, timeOut);
			Instantiate(oilTankerDestroyed, new Vector3(29.95248f, -0.09766001f, 68.84282f), Quaternion.Euler(-90,90,0));
			Instantiate(fireEffect, new Vector3(29.95248f, -0.09766001f, 68.84282f), Quaternion.Euler(0,0,0));
			Destroy(gameObject);
			
		}

		if(other.gameObject.tag == "OilTanker3")
		{
			GameControllerScript.xpPoint += 3;
			GameControllerScript.oilTankerDestroyedCount ++;

			PlayExplosionSound();
			
			// From tanker 3 on, the blast follows the tanker's tag lookup, while the wreck and
			// fire still go to fixed points and the fire is removed after largeExpTimeOut.
			Vector3 oilTankerPosition = GameObject.FindGameObjectWithTag("OilTanker3").transform.position;
			
			//Destroys OilTanker3
			
			Destroy(other.gameObject);
			
			Transform instance = (Transform)Instantiate(dieEffectsPrefab, oilTankerPosition, Quaternion.Euler(0,0,0));
			Destroy(instance.gameObject, timeOut);
			Instantiate(oilTankerDestroyed, new Vector3(94.26973f, 0.9029191f, 62.94265f), Quaternion.Euler(-90,90,0));
			Transform largeExpInstance = (Transform)Instantiate(fireEffect, new Vector3(94.26973f, 0.9029191f, 62.94265f), Quaternion.Euler(0,0,0));
			Destroy(largeExpInstance.gameObject, largeExpTimeOut);
			
			Destroy(gameObject);
			
		}

		if(other.gameObject.tag == "OilTanker4")
		{
			GameControllerScript.xpPoint += 3;
			GameControllerScript.oilTankerDestroyedCount ++;

			PlayExplosionSound();
			
			Vector3 oilTankerPosition = GameObject.FindGameObjectWithTag("OilTanker4").transform.position;
			
			//Destroys OilTanker4
			
			Destroy(other.gameObject);
			
			Transform instance = (Transform)Instantiate(dieEffectsPrefab, oilTankerPosition, Quaternion.Euler(0,0,0));
			Destroy(instance.gameObject, timeOut);
			Instantiate(oilTankerDestroyed, new Vector3(109.2486f, 0.9029191f, 62.94265f), Quaternion.Euler(-90,90,0));
			Transform largeExpInstance = (Transform)Instantiate(fireEffect, new Vector3(109.2486f, 0.9029191f, 62.94265f), Quaternion.Euler(0,0,0));
			Destroy(largeExpInstance.gameObject, largeExpTimeOut);
			
			Destroy(gameObject);
			
		}

		if(other.gameObject.tag == "OilTanker5")
		{
			GameControllerScript.xpPoint += 3;
			GameControllerScript.oilTankerDestroyedCount ++;

			PlayExplosionSound();
			
			Vector3 oilTankerPosition = GameObject.FindGameObjectWithTag("OilTanker5").transform.position;
			Destroy(other.gameObject);
			
			Transform instance = (Transform)Instantiate(dieEffectsPrefab, oilTankerPosition, Quaternion.Euler(0,0,0));
			Destroy(instance.gameObject, timeOut);
			Instantiate(oilTankerDestroyed, new Vector3(94.25847f, 0.9029191f, 74.79527f), Quaternion.Euler(-90,90,0));
			Transform largeExpInstance = (Transform)Instantiate(fireEffect, new Vector3(94.25847f, 0.9029191f, 74.79527f), Quaternion.Euler(0,0,0));
			Destroy(largeExpInstance.gameObject, largeExpTimeOut);
			Destroy(gameObject);
			
		}

		if(other.gameObject.tag == "OilTanker6")
		{
			GameControllerScript.xpPoint += 3;
			GameControllerScript.oilTankerDestroyedCount ++;

			PlayExplosionSound();
			
			Vector3 oilTankerPosition = GameObject.FindGameObjectWithTag("OilTanker6").transform.position;
			
			//Destroys OilTanker6
			
			Destroy(other.gameObject);
			
			Transform instance = (Transform)Instantiate(dieEffectsPrefab, oilTankerPosition, Quaternion.Euler(0,0,0));
			Destroy(instance.gameObject, timeOut);
			Instantiate(oilTankerDestroyed, new Vector3(109.2408f, 0.9029191f, 74.79527f), Quaternion.Euler(-90,90,0));
			Transform largeExpInstance = (Transform)Instantiate(fireEffect, new Vector3(109.2408f, 0.9029191f, 74.79527f), Quaternion.Euler(0,0,0));
			Destroy(largeExpInstance.gameObject, largeExpTimeOut);

			Destroy(gameObject);
			
		}

		if(other.gameObject.tag == "OilTanker7")
		{
			GameControllerScript.xpPoint += 3;
			GameControllerScript.oilTankerDestroyedCount ++;

			PlayExplosionSound();
			
			Vector3 oilTankerPosition = GameObject.FindGameObjectWithTag("OilTanker7").transform.position;
			Destroy(other.gameObject);
			
			Transform instance = (Transform)Instantiate(dieEffectsPrefab, oilTankerPosition, Quaternion.Euler(0,0,0));
			Destroy(instance.gameObject, timeOut);
			Instantiate(oilTankerDestroyed, new Vector3(94.2663f, 0.9029191f, 86.96841f), Quaternion.Euler(-90,90,0));
			Transform largeExpInstance = (Transform)Instantiate(fireEffect, new Vector3(94.2663f, 0.9029191f, 86.96841f), Quaternion.Euler(0,0,0));
			Destroy(largeExpInstance.gameObject, largeExpTimeOut);

			Destroy(gameObject);
			
		}

		if(other.gameObject.tag == "OilTanker8")
		{
			GameControllerScript.xpPoint += 3;
			GameControllerScript.oilTankerDestroyedCount ++;

			PlayExplosionSound();
			
			Vector3 oilTankerPosition = GameObject.FindGameObjectWithTag("OilTanker8").transform.position;
			
			//Destroys OilTanker8
			
			Destroy(other.gameObject);
			
			Transform instance = (Transform)Instantiate(dieEffectsPrefab, oilTankerPosition, Quaternion.Euler(0,0,0));
			Destroy(instance.gameObject, timeOut);
			Instantiate(oilTankerDestroyed, new Vector3(109.162f, 0.9029191f, 86.96841f), Quaternion.Euler(-90,90,0));
			Transform largeExpInstance = (Transform)Instantiate(fireEffect, new Vector3(109.162f, 0.9029191f, 86.96841f), Quaternion.Euler(0,0,0));
			Destroy(largeExpInstance.gameObject, largeExpTimeOut);
			
			Destroy(gameObject);
			
		}

		if(other.gameObject.tag == "OilTanker9")
		{
			GameControllerScript.xpPoint += 3;
			GameControllerScript.oilTankerDestroyedCount ++;

			PlayExplosionSound();
			
			Vector3 oilTankerPosition = GameObject.FindGameObjectWithTag("OilTanker9").transform.position;
			
			//Destroys OilTanker9
			
			Destroy(other.gameObject);
			
			Transform instance = (Transform)Instantiate(dieEffectsPrefab, oilTankerPosition, Quaternion.Euler(0,0,0));
			Destroy(instance.gameObject, timeOut);
			Instantiate(oilTankerDestroyed, new Vector3(94.14717f, 0.9029191f, 98.97761f), Quaternion.Euler(-90,90,0));
			Transform largeExpInstance = (Transform)Instantiate(fireEffect, new Vector3(94.14717f, 0.9029191f, 98.97761f), Quaternion.Euler(0,0,0));
			Destroy(largeExpInstance.gameObject, largeExpTimeOut);
			
			Destroy(gameObject);
			
		}

		if(other.gameObject.tag == "OilTanker10")
		{
			GameControllerScript.xpPoint += 3;
			GameControllerScript.oilTankerDestroyedCount ++;

			PlayExplosionSound();
			
			Vector3 oilTankerPosition = GameObject.FindGameObjectWithTag("OilTanker10").transform.position;
			
			//Destroys OilTanker10
			
			Destroy(other.gameObject);
			
			Transform instance = (Transform)Instantiate(dieEffectsPrefab, oilTankerPosition, Quaternion.Euler(0,0,0));
			Destroy(instance.gameObject, timeOut);
			Instantiate(oilTankerDestroyed, new Vector3(109.162f, 0.9029191f, 98.97761f), Quaternion.Euler(-90,90,0));
			Transform largeExpInstance = (Transform)Instantiate(fireEffect, new Vector3(109.162f, 0.9029191f, 98.97761f), Quaternion.Euler(0,0,0));
			Destroy(largeExpInstance.gameObject, largeExpTimeOut);

			Destroy(gameObject);
			
		}

		if(other.gameObject.tag == "OilTanker11")
		{
			GameControllerScript.xpPoint += 3;
			GameControllerScript.oilTankerDestroyedCount ++;

			PlayExplosionSound();
			
			Vector3 oilTankerPosition = GameObject.FindGameObjectWithTag("OilTanker11").transform.position;
			
			//Destroys OilTanker11
			
			Destroy(other.gameObject);
			
			Transform instance = (Transform)Instantiate(dieEffectsPrefab, oilTankerPosition, Quaternion.Euler(0,0,0));
			Destroy(instance.gameObject, timeOut);
			Instantiate(oilTankerDestroyed, new Vector3(94.01842f, 0.9029191f, 50.51791f), Quaternion.Euler(-90,90,0));
			Transform largeExpInstance = (Transform)Instantiate(fireEffect, new Vector3(94.01842f, 0.9029191f, 50.51791f), Quaternion.Euler(0,0,0));
			Destroy(largeExpInstance.gameObject, largeExpTimeOut);

			Destroy(gameObject);
			
		}

		if(other.gameObject.tag == "OilTanker12")
		{
			GameControllerScript.xpPoint += 3;
			GameControllerScript.oilTankerDestroyedCount ++;

			PlayExplosionSound();
			
			Vector3 oilTankerPosition = GameObject.FindGameObjectWithTag("OilTanker12").transform.position;
			
			//Destroys OilTanker12
			
			Destroy(other.gameObject);
			
			Transform instance = (Transform)Instantiate(dieEffectsPrefab, oilTankerPosition, Quaternion.Euler(0,0,0));
			Destroy(instance.gameObject, timeOut);
			Instantiate(oilTankerDestroyed, new Vector3(109.1831f, 0.9029191f, 50.51791f), Quaternion.Euler(-90,90,0));
			Transform largeExpInstance = (Transform)Instantiate(fireEffect, new Vector3(109.1831f, 0.9029191f, 50.51791f), Quaternion.Euler(0,0,0));
			Destroy(largeExpInstance.gameObject, largeExpTimeOut);

			Destroy(gameObject);
			
		}

		//Head Office Destroy
		if(other.gameObject.tag == "HeadOffice")
		{
			// The position is read before Destroy so that the blast appears where the office
			// stood.
			Vector3 headOfficePosition = GameObject.FindGameObjectWithTag("HeadOffice").transform.position;
			Destroy(other.gameObject);
			// Two gates apply here: MainMenuUI.isSoundOff in this check and the saved setting
			// inside PlayExplosionSound. Sound plays only when both allow it.
			if(!MainMenuUI.isSoundOff)
				PlayExplosionSound();
			Transform instance = (Transform)Instantiate(dieEffectsPrefab, headOfficePosition, Quaternion.Euler(0,0,0));
			Destroy(instance.gameObject, timeOut);
			// The wreck and fire go to fixed world points close to each other, and neither is
			// removed later here.
			Instantiate(DestroyHeadOffice, new Vector3(1411.511f, 156.5407f, 898.5673f), Quaternion.Euler(0,134.7f,0));
			Instantiate(fireEffect, new Vector3(1409.043f, 157.2727f, 897.6554f), Quaternion.identity);
			Destroy(gameObject);
			
		}

		// OilTankerDestroy
		if(other.gameObject.tag == "OilTankerDestroy")
		{
			// Like the other wreck tags this gives a small blast only, but here with no sound.
			Transform instance = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
			Destroy(instance.gameObject, timeOut);
			Destroy(gameObject);
		}


		//if it is Enemy1, 2,...

		if(other.gameObject.tag == "Enemy1" || other.gameObject.tag == "Enemy2" || other.gameObject.tag == "Enemy3" || other.gameObject.tag == "Enemy4" || other.gameObject.tag == "Enemy5" || other.gameObject.tag == "Enemy6" || other.gameObject.tag == "Enemy7" || other.gameObject.tag == "Enemy8" || other.gameObject.tag == "Enemy9"
		    || other.gameObject.tag == "Enemy10" || other.gameObject.tag == "Enemy11" || other.gameObject.tag == "Enemy12")
		{

			// Tags Enemy1 through Enemy12 share this branch and the one static counter.
			tankDestroyCount++;

			// Starting from 0, the counter becomes 1 on this hit and is set back to 0 inside the
			// same branch. So each hit starting from 0 destroys the tank, adds 5 XP and adds one
			// tank kill.
			if(tankDestroyCount == 1)
			{
				GameControllerScript.xpPoint += 5;
				GameControllerScript.tankDestroyedCount ++;
				tankDestroyCount = 0;
				PlayExplosionSound();
				Destroy(other.gameObject);
				// The large blast appears at the shell's position and rotation, not at the tank's.
				Transform instance = (Transform)Instantiate(dieEffectsPrefab, transform.position, transform.rotation);
				Destroy(instance.gameObject, timeOut);
				Destroy(gameObject);
			}
			
			else
			{
				Transform instance = (Transform)Instantiate(smallExplosion, transform.position, transform.rotation);
				Destroy(instance.gameObject, timeOut);
				Destroy(gameObject);
			}

			
		}


	
}

/// <summary>
/// Plays the explosion clip at the shell's current position when the saved sound setting allows it.
/// Every branch that makes noise goes through here.
/// </summary>
public void PlayExplosionSound()
	{
		// PlayerPrefs.GetString returns string.Empty for a key that was never saved, so a fresh
		// install counts as sound on.
		string soundStatus = PlayerPrefs.GetString("Sound Status");
		
		// Any other stored value, such as "True", keeps it silent. PlayClipAtPoint makes its own
		// temporary audio source, so the sound keeps playing after the shell is destroyed.
		if(soundStatus == "False" || soundStatus == string.Empty)
		AudioSource.PlayClipAtPoint(explosionSound, transform.position);

	}
}
