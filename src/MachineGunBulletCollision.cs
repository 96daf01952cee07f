/*
 * Handles a machine-gun bullet hitting the Player. Every hit flags falling health and destroys the
 * bullet. A static counter shared by all bullets turns every 14th hit into a 2-point loss of
 * GameControllerScript.maxHealth. At zero health or below, it marks the player destroyed, removes
 * the player objects and spawns a death effect.
 */
using UnityEngine;

[System.Serializable]
public class MachineGunBulletCollision : MonoBehaviour {
	[System.NonSerialized]
	public static int countBulletCollision;
	public Transform dieEffectsPrefab;
	public Transform sparkEffect;
	public void OnCollisionEnter (Collision other) {
		if (GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed || GameControllerScript.gameOver)
			return;
		if (other.gameObject.tag == "Player") {
			countBulletCollision++;
			GameControllerScript.isHealthFall = true;
			Transform clone;
			// After 13 earlier hits, the 14th resets the counter and deducts health.
			if (countBulletCollision == 14) {
				countBulletCollision=0;
				GameControllerScript.maxHealth -= 2;
				Destroy (gameObject);
			} else {
				// Other hits show a spark that is removed after 0.18 seconds.
				clone = (Transform)Instantiate(sparkEffect, transform.position, transform.rotation);
				Destroy(clone.gameObject,0.18f);
				Destroy (gameObject);
			}
			
			if (GameControllerScript.maxHealth <= 0) {
				EnemyBulletCollision.isPlayerDestroyed = true;
				Destroy(other.gameObject);
				Destroy(GameObject.Find ("Player Tank"));
				Destroy (gameObject);
				clone = (Transform)Instantiate(dieEffectsPrefab, transform.position, transform.rotation);
				Destroy(clone.gameObject, 2.0f);
			}
		}
	}
}
