/*
 * Chases the object named "Player Tank" with a NavMeshAgent, stops inside a distance band and
 * fires shells at it on a timer. Update steers the agent and schedules or cancels FireBullet.
 * FireBullet launches a shell and advances nextFire, which, along with isStopTank, is the state
 * the two methods share.
 */
using UnityEngine;

[System.Serializable]
public class EnemyScript : MonoBehaviour
{
    public NavMeshAgent navObj;
    public GameObject navTarget;
    public Rigidbody bullet;
    public Transform enemyTurretPosition;
    public AudioClip bulletSound;
    float fireRate;
    float nextFire;
    bool isStopTank;

    public EnemyScript()
    {
        fireRate = 2.0f;
    }

    public virtual void Start()
    {
        navTarget = GameObject.Find("Player Tank");
    }

    public virtual void Update()
    {
        // While paused, over or with the player destroyed, Update does nothing. A FireBullet call
        // that is still pending checks isPlayerDestroyed on its own and skips the shot.
        if (GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed || GameControllerScript.gameOver)
            return;
        
        navTarget = GameObject.Find("Player Tank");
        if (!(GameControllerScript.isPause))
        {
            if (!(EnemyBulletCollision.isPlayerDestroyed))
            {
                navObj.destination = navTarget.transform.position;
                // The int cast truncates, which shifts the band: 5.9 becomes 5 and is out, 19.9
                // becomes 19 and is in, so firing covers real distances from 6 up to just under
                // 20.
                int dis = (int)Vector3.Distance(navTarget.transform.position, transform.position);
                if (dis > 5 && dis < 20)
                {
                    navObj.Stop();
                    // The first FireBullet call sets isStopTank, so firing is scheduled only until
                    // then. Leaving the band clears it again and cancels the firing.
                    if (!(isStopTank))
                    {
                        print("before invoke");
                        InvokeRepeating("FireBullet", 0, fireRate);
                        // The nextFire gate lets only one of the repeating and one-off calls shoot
                        // per interval. A shot at time 0 sets nextFire to 2, and the second call
                        // arriving at 2 finds Time.time below the new nextFire of 4.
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
            string soundSet = PlayerPrefs.GetString("Sound Status");
            if (soundSet == "False" || soundSet == string.Empty)
                audio.Play();
            Rigidbody clone = (Rigidbody)Instantiate(bullet, enemyTurretPosition.position, enemyTurretPosition.rotation);
            clone.transform.LookAt(navTarget.transform);
            // The force follows the direction LookAt gave the shell. The shell is removed after
            // half a second.
            clone.rigidbody.AddForce(clone.transform.forward * 25000);
            Destroy(clone.gameObject, 0.5f);
            nextFire = Time.time + fireRate;
        }
    }
}
