/*
 * Drives an enemy that turns toward and advances on the player while within attackDist, and plays
 * its idle clip otherwise. Start finds the object named "Player Tank" and sets clip wrap modes,
 * and Update chooses between Attack and idle each frame. Attack raycasts toward the player to set
 * the static blood and hit flags. It also schedules delayed callbacks with Invoke: Spark spawns a
 * flame and ZombieHitPlayer plays one of two attack sounds. The static flags are shared by every
 * instance.
 */
using UnityEngine;

[System.Serializable]
public class StaticEnemyAI : MonoBehaviour {
	
	//Animation
	
	public AnimationClip walkAnim;
	public AnimationClip runAnim;
	public AnimationClip pointingGunAnim;
	public AnimationClip fireStandingAnim;
	public AnimationClip fireWalkingAnim;
	public AnimationClip fireRunningAnim;
	public AnimationClip fireSittingAnim;
	public AnimationClip fromStandToSquatAnim;
    public AnimationClip fromSquatToStandAnim;
    public AnimationClip dyingonBackAnim;
	public AnimationClip dyingOnBeltAnim;
	public AnimationClip idleAnim;
	public AnimationClip attackAnim;
    //AudioClip

    public AudioClip zombieFootStep;
	public AudioClip zombieAttack1;
    public AudioClip zombieAttack2;
    public AudioClip playerHit1;
    public AudioClip playerHit2;
    public AudioClip enemyDie1;
    public AudioClip enemyDie2;


     public Transform player;
	public Transform model;
	
	private Transform _me;
	public Transform enemyForDist;
	public Transform playerForDist;
	public Transform checkHitByEnemy;
	public Transform flamePos;
	
	private float tempspeed;
	
	public float localSpeed = 5.0f;
	public float attackDist = 5;

	private float time;
	private float alpha;
    
    bool isZombieHit = false;
    bool isZombieRun = false;
    public static bool isZombieHitPlayer = false;

    public static bool isDrawBloodTexture = false;
    public Texture bloodTexture;

    public static int enemyActivationDistance = 50;

    public GameObject flame;
    public GameObject parachute;
    private float damage = 0.5f;

    public void Start () {

        parachute.gameObject.SetActive(false);
        isDrawBloodTexture = false;
        gameObject.rigidbody.useGravity = true;
        // A GameObject named exactly "Player Tank" must exist; if Find returns null, reading
        // transform throws.
        player = GameObject.Find("Player Tank").transform;
		tempspeed = localSpeed;
			
		if (!_me) _me = transform;

		// Attack loops until it is stopped, while idle plays through once for each Play call.
		model.animation[attackAnim.name].wrapMode = WrapMode.Loop;

		model.animation[idleAnim.name].wrapMode = WrapMode.Once;

        // The texture assigned in the inspector is replaced by the Resources asset named "damage".
        bloodTexture =(Texture)Resources.Load("damage", typeof(Texture));
	

	}

	/// <summary>
	/// A hit clip stops the attack and goes back to idle. The enemy attacks while the player is
	/// within attackDist, and idles otherwise.
	/// </summary>
	public void Update()
    {

        if(model.transform.animation.IsPlaying("hit1") || model.transform.animation.IsPlaying("fallBack") ||
           model.transform.animation.IsPlaying("fallToFace"))
        {
            model.animation.Stop(attackAnim.name);
            model.animation.Play(idleAnim.name);
        }
        if (Vector3.Distance(player.position, _me.position) < attackDist)
            Attack();
        else
            model.animation.Play(idleAnim.name);

    }

	public void Attack ()
	{
        // This is cleared on every call, so the overlay flag is set only on frames where this
        // raycast reaches the player.
        isDrawBloodTexture = false;
        // While a dying or hit clip plays, the enemy neither turns, moves nor attacks.
        if (model.animation.IsPlaying("Daying_on_belt") || model.animation.IsPlaying("Daying_on_back") || model.animation.IsPlaying("hit1"))
		{
			return;
		}

		model.animation.Play(attackAnim.name);

        // Every Spark reschedules itself, so one is scheduled only while none is pending.
        if (!IsInvoking("Spark"))
            Invoke("Spark", 0.5f);

        gameObject.rigidbody.useGravity = true;
        // Playing the run clip below uses the default same-layer stop, so keeping attack on layer
        // 1 spares it as long as run is on another layer.
        model.animation[attackAnim.name].layer= 1;

		// Each frame this turns a fraction of the remaining angle: at 60 fps t = 9 / 60 = 0.15, so
		// 15% of the gap. The next line keeps only the yaw.
		model.rotation = Quaternion.Slerp(model.rotation,Quaternion.LookRotation(player.position - model.position),Time.deltaTime * 9);
		model.eulerAngles = new Vector3(0,model.eulerAngles.y,0);
        // Motion follows the model's facing at localSpeed units per second, e.g. 5 * 0.02 s = 0.1
        // units in a 0.02 s frame.
        Vector3 forwardAttack = model.TransformDirection(0, 0, localSpeed);

         rigidbody.MovePosition(rigidbody.position + forwardAttack * Time.deltaTime);

        model.animation.Play(runAnim.name);
      
        isZombieRun = false;

        if (model.animation.IsPlaying(attackAnim.name))
        {
            Vector3 toPlayer = player.position - transform.position;
            RaycastHit hitPointForEnemy;
            // The ray starts 0.5 units above the pivot and aims at the player's position. The
            // reflected vector is drawn only for scene-view debugging.
            if (Physics.Raycast(transform.position + new Vector3(0, 0.5f, 0), toPlayer, out hitPointForEnemy))
            {
                print(hitPointForEnemy.collider.tag);
                // The blood and hit-player flags are set only when the ray hits the player.
                if (hitPointForEnemy.collider.tag == "Player" || hitPointForEnemy.collider.tag =="MainCamera")
                {
                    isDrawBloodTexture = true;
                    isZombieHitPlayer = true;
                }
                Vector3 toHitPoint = hitPointForEnemy.point - transform.position;
                Vector3 reflectVector = Vector3.Reflect(toHitPoint, hitPointForEnemy.normal);
                Debug.DrawLine(transform.position, hitPointForEnemy.point, Color.red);
                Debug.DrawRay(hitPointForEnemy.point, reflectVector, Color.green);
                // isZombieHit keeps at most one ZombieHitPlayer pending, and that callback clears
                // it 1.2 s later, so the attack sound repeats no faster than that.
                if(!isZombieHit)
                {
                    isZombieHit = true;
                    Invoke("ZombieHitPlayer", 1.2f);
                    print("Han aa raha hon");
                }
            }
        }
    }
    public void ZombieHitPlayer()
    {
        {

            // Integer Random.Range excludes its upper bound, so the result is 0 or 1 with equal
            // chance.
            int soundNumber = Random.Range(0, 2);
            if (soundNumber == 0)
                audio.PlayOneShot(zombieAttack1, 2.0f);
            else
                audio.PlayOneShot(zombieAttack2, 2.0f);
            isZombieHit = false;
        }
    }

    public void ZombieRun()
    {
    }

    public void PlayerHit()
    {
        audio.PlayOneShot(playerHit1, 2.0f);
    }


    public void ForDrawingBloodTexture()
    {
        isDrawBloodTexture = false;
    }

    public void Spark()
    {
        
        // The flame clone is destroyed after a delay far shorter than one frame, and the next
        // spark comes 25 s later.
        GameObject go =(GameObject) Instantiate(flame, flamePos.transform.position,flamePos.transform.rotation);

        Destroy(go, 7e-08f);

        print("Spark");
        Invoke("Spark", 25f);
	}

    public AudioSource PlayAudioClip( AudioClip clip, Vector3 position, float volume)
    {
        // The clip plays from a temporary object at position with its own AudioSource (minDistance
        // 20) and also through this object's AudioSource. The temporary object is destroyed after
        // the clip's length, taking the returned source with it.
        GameObject soundGameObject =new GameObject("One shot audio");
        soundGameObject.transform.position = position;
        AudioSource audioSource =(AudioSource) soundGameObject.AddComponent(typeof(AudioSource));

          audioSource.clip = clip;
          audioSource.volume = volume;
          audioSource.minDistance = 20;
          audioSource.Play();
        audio.PlayOneShot(clip ,2.0f);
        Destroy(soundGameObject, clip.length);
        return audioSource;             
    }
}
