/*
 * Chases "Player Tank" with a NavMeshAgent and shoots when in range, using GameControllerScript's
 * flags. While in range, Update queues one FireBullet call per frame, each due fireRate seconds
 * later, and FireBullet's nextFire check thins them to one shot per interval.
 */
using UnityEngine;

[System.Serializable]
public class EnemyScript2 : MonoBehaviour
{
    public NavMeshAgent navObj;
    public GameObject navTarget;
    public Rigidbody bullet;
    public Transform enemyTurretPosition;
    public AudioClip bulletSound;
    float fireRate;
    float nextFire;
    bool isStopTank;

    public EnemyScript2()
    {
        fireRate = 2.0f;
    }

    public virtual void Start()
    {
        navTarget = GameObject.Find("Player Tank");
    }

    public virtual void Update()
    {
        if (GameControllerScript.isPause ||  EnemyBulletCollision.isPlayerDestroyed || GameControllerScript.gameOver)
            return;
        
        navTarget = GameObject.Find("Player Tank");
        if (!(GameControllerScript.isPause))
        {
            if (!(EnemyBulletCollision.isPlayerDestroyed))
            {
                navObj.destination = navTarget.transform.position;
                // Truncation to int means the band covers real distances from 6 to just under 20.
                int dis = (int)Vector3.Distance(navTarget.transform.position, transform.position);
                if (dis > 5 && dis < 20)
                {
                    // For example, entering range at t=10 queues calls due from t=12 on. The first
                    // passes the nextFire check and sets nextFire to 14, and later calls are
                    // skipped until Time.time exceeds 14.
                    Invoke("FireBullet", fireRate);
                    navObj.Stop();
                }
                else
                {
                    navObj.Resume();
                    isStopTank = false;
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
        // The comparison is strict, so a call landing exactly at nextFire is skipped.
        if (Time.time > nextFire && EnemyBulletCollision.isPlayerDestroyed == false)
        {
            string soundSet = PlayerPrefs.GetString("Sound Status");
            if (soundSet == "False" || soundSet == string.Empty)
            {
                audio.clip = bulletSound;
                audio.Play();
            }
            Rigidbody clone = (Rigidbody)Instantiate(bullet, enemyTurretPosition.position, enemyTurretPosition.rotation);
            clone.transform.LookAt(navTarget.transform);
            // The force uses the shell's LookAt direction.
            clone.rigidbody.AddForce(clone.transform.forward * 25000);
            // Shells are removed half a second after spawning.
            Destroy(clone.gameObject, 0.5f);
            nextFire = Time.time + fireRate;
        }
    }
}
