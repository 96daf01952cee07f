/*
 * Turns this tank's transform toward "Player Tank" by a limited angle each physics step, and
 * freezes its rigidbody when GameControllerScript reports the game paused.
 */
using UnityEngine;

/*
Responsible for rotary enemy tank towards the direction of the player who is standing.
 */
[System.Serializable]
public class TargetEnemyTank : MonoBehaviour
{
    public Transform target;
    public float speed;

    public virtual void Start()
    {
        target = GameObject.Find("Player Tank").transform;
    }

    public virtual void FixedUpdate()
    {
        if (GameControllerScript.isGamePaused == true)
            rigidbody.constraints = RigidbodyConstraints.FreezeAll;
        if (!(GameControllerScript.isPause) && EnemyBulletCollision.isPlayerDestroyed == false)
        {
            Vector3 targetDir = target.position - transform.position;
            float step = speed * Time.deltaTime;
            // For example, speed 2 with a 0.02 s physics step gives 0.04 radians per step. The 0
            // magnitude limit keeps the direction's length unchanged.
            Vector3 newDir = Vector3.RotateTowards(transform.forward, targetDir, step, 0.0f);
            transform.rotation = Quaternion.LookRotation(newDir);
        }
    }
}
