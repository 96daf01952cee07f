/*
 * Handles what an enemy bullet does when it collides with something. A hit on a Player-tagged
 * object costs 4 from GameControllerScript.maxHealth, spawns a 0.9 s explosion at the "Player
 * Tank" object and destroys the bullet. At zero health it also marks the player destroyed and
 * removes the player with death effects. Terrain and "Fench" hits just remove the bullet, and the
 * static fields are shared by all bullets.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
[Serializable]
[RequireComponent(typeof(AudioSource))]
public class EnemyBulletCollision : MonoBehaviour {
    public AudioClip explosionSound;
    public Transform dieEffectsPrefab;
    public Transform smallExplosion;
    public float timeOut = 3f;
    [NonSerialized]
    public static int countBulletCollision;
    [NonSerialized]
    public static bool isPlayerDestroyed;
    [NonSerialized]
    public static int playerPower = 100;
    /// <summary>
    /// Runs on every new bullet, so each spawn resets the shared power, counter and destroyed flag.
    /// </summary>
    public virtual void Start() {
        playerPower = 100;
        countBulletCollision = 0;
        isPlayerDestroyed = false;
    }
    public virtual void OnCollisionEnter(Collision other) {
        if (GameControllerScript.isPause || isPlayerDestroyed || GameControllerScript.gameOver) return;
        if (other.gameObject.tag == "Player") {
            countBulletCollision++;
            GameControllerScript.isHealthFall = true;
            // The counter starts at 0, reaches 1 and is reset, so each hit costs 4; starting from
            // 12, the third hit reaches 0.
            if (countBulletCollision == 1) {
                countBulletCollision = 0;
                GameControllerScript.maxHealth -= 4;
                var explosion = (Transform)Object.Instantiate(smallExplosion, GameObject.Find("Player Tank").transform.position, Quaternion.Euler(0f, 0f, 0f));
                Object.Destroy(explosion.gameObject, 0.9f);
                Object.Destroy(gameObject);
            } else {
                var explosion = (Transform)Object.Instantiate(smallExplosion, GameObject.Find("Player Tank").transform.position, Quaternion.Euler(0f, 0f, 0f));
                Object.Destroy(explosion.gameObject, 0.9f);
                Object.Destroy(gameObject);
            }
            // Unity destroys objects at the end of the frame, so the bullet's transform stays
            // usable below.
            if (GameControllerScript.maxHealth <= 0) {
                print("True");
                isPlayerDestroyed = true;
                Object.Destroy(other.gameObject);
                var soundStatus = PlayerPrefs.GetString("Sound Status");
                // A missing "Sound Status" key reads as an empty string, so the sound plays by
                // default. It plays at the bullet's position, as the bullet is destroyed below.
                if (soundStatus == "False" || soundStatus == string.Empty) {
                    AudioSource.PlayClipAtPoint(audio.clip, transform.position);
                }
                var dieEffect = (Transform)Object.Instantiate(dieEffectsPrefab, transform.position, transform.rotation);
                Object.Destroy(dieEffect.gameObject, 1f);
                // This removes the object named "Player Tank", which may not be the Player-tagged
                // object hit.
                Object.Destroy(GameObject.Find("Player Tank"));
                Object.Destroy(gameObject);
            }
        }
        if (other.gameObject.tag == "Terrain") {
            print("Terrain");
            Object.Destroy(gameObject);
        }
        if (other.gameObject.tag == "Fench") {
            print("Fench");
            Object.Destroy(gameObject);
        }
    }
}
