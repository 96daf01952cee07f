/*
 * Gives the same turning behaviour as TargetEnemyTank, but reads pause state from
 * GameControllerScript1.
 */
using UnityEngine;

/*
Responsible for rotary enemy tank towards the direction of the player who is standing.
 */
[System.Serializable]
public class TargetEnemyTank1 : MonoBehaviour
{
    public Transform target;
    public float speed;

    public virtual void Start()
    {
        target = GameObject.Find("Player Tank").transform;
    }

    public virtual void FixedUpdate()
    {
        // FreezeAll locks every rigidbody position and rotation axis, while the turn below sets
        // transform.rotation directly.
        if (GameControllerScript1.isGamePaused == true)
            rigidbody.constraints = RigidbodyConstraints.FreezeAll;
        if (!(GameControllerScript1.isPause) && EnemyBulletCollision.isPlayerDestroyed == false)
        {
            Vector3 targetDir = target.position - transform.position;
            // Inside FixedUpdate, Time.deltaTime is the fixed step, so the turn rate works out to
            // speed radians per second.
            float step = speed * Time.deltaTime;
            Vector3 newDir = Vector3.RotateTowards(transform.forward, targetDir, step, 0.0f);
            transform.rotation = Quaternion.LookRotation(newDir);
        }
    }
}
