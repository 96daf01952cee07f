using UnityEngine;
[System.Serializable]
public class CannonBullet : MonoBehaviour {
	
	public int bulletspeed ;
	public Transform bullet;
	/// <summary>
	/// Force is added every frame, so the shell keeps accelerating along its own local Z axis for
	/// as long as it lives.
	/// </summary>
	public void  Update (){
		// Make the bullet go FORWARD relative to the rotation it was Instantiated with originally

		GetComponent<Rigidbody>().AddForce(transform.TransformDirection(new Vector3(0, 0, bulletspeed)));


	}
}
