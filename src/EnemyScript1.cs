/*
 * Gives the same chase-and-shoot behaviour, but pause and game-over come from
 * GameControllerScript1 while player-destroyed still comes from EnemyBulletCollision. Update
 * steers the NavMeshAgent toward "Player Tank" and schedules or cancels FireBullet. FireBullet
 * shoots and advances nextFire.
 */
using UnityEngine;

[System.Serializable]
public class EnemyScript1 : MonoBehaviour
{
    public NavMeshAgent navObj;
    public GameObject navTarget;
    public Rigidbody bullet;
    public Transform enemyTurretPosition;
    public AudioClip bulletSound;
    float fireRate;
    float nextFire;
    bool isStopTank;

    public EnemyScript1()
    {
        fireRate = 2.0f;
    }

    public virtual void Start()
    {
        navTarget = GameObject.Find("Player Tank");
    }

    public virtual void Update()
    {
        // GameControllerScript1's statics stand for GameControllerScript's shared game state.
        if (GameControllerScript1.isPause ||  EnemyBulletCollision.isPlayerDestroyed || GameControllerScript1.gameOver)
            return;
        
        // The target is looked up again each frame, so an object with this name must exist while
        // play is active, because its transform is read next.
        navTarget = GameObject.Find("Player Tank");
        if (!(GameControllerScript1.isPause))
        {
            if (!(EnemyBulletCollision.isPlayerDestroyed))
            {
                navObj.destination = navTarget.transform.position;
                int dis = (int)Vector3.Distance(navTarget.transform.position, transform.position);
                // The int cast truncates, so a real distance of 5.5 counts as 5 and the tank keeps
                // moving.
                if (dis > 5 && dis < 20)
                {
                    navObj.Stop();
                    // Scheduling happens only until FireBullet first sets isStopTank. Moving out
                    // of range resets it and cancels the firing.
                    if (!(isStopTank))
                    {
                        print("before invoke");
                        // Together with the one-off Invoke, this can queue two calls at about the
                        // same time. The nextFire gate lets only the first of them shoot.
                        InvokeRepeating("FireBullet", 0, fireRate);
                        Invoke("FireBullet", fireRate);
                    }
                }
                else
                {
                    navObj.Resume();
                    isStopTank = false;
                    CancelInvoke("FireBullet");
                }
            }
        }
        else
        {
            CancelInvoke("FireBullet");
            navObj.Stop();
        }
    }

    public virtual void FireBullet()
    {
        isStopTank = true;
        if (Time.time >= nextFire && EnemyBulletCollision.isPlayerDestroyed == false)
        {
            // A missing key yields an empty string, so the shot sound plays unless some other
            // value is stored.
            string soundSet = PlayerPrefs.GetString("Sound Status");
            if (soundSet == "False" || soundSet == string.Empty)
                audio.Play();
            Rigidbody clone = (Rigidbody)Instantiate(bullet, enemyTurretPosition.position, enemyTurretPosition.rotation);
            clone.transform.LookAt(navTarget.transform);
           	// The push follows the shell's facing, toward the player.
           	clone.rigidbody.AddForce(clone.transform.forward  * 25000);
            // The shell exists for half a second after spawning.
            Destroy(clone.gameObject, 0.5f);
            nextFire = Time.time + fireRate;
        }
    }
}
