/*
 * Applies pickups the player touches: oil drums set the fuel cap to 100, power pickups set health
 * to 100, ammo adds ten rockets, and each is destroyed.
 */
using UnityEngine;
[System.Serializable]
public class PlayerPickUp : MonoBehaviour {
	

	public void OnTriggerEnter (Collider other){
		print (other.name);
		if(other.gameObject.tag== "OilDrum")
		{
			// Adding 100 minus the current value always lands on 100, e.g. 40 + 60.
			float maxFuelExtra=100-(FirstPersonControl.maxFuel);
			FirstPersonControl.maxFuel += maxFuelExtra;
			Destroy(other.gameObject);
		
		}
		if(other.gameObject.tag== "AmmoPickup")
		{
			GameControllerScript.cannonRocket+=10;
			Destroy(other.gameObject);
			
		}
		if(other.gameObject.tag== "PowerPickup")
		{
			int maxExtraHealth=100-GameControllerScript.maxHealth;
			GameControllerScript.maxHealth +=maxExtraHealth;
			Destroy(other.gameObject);
			
		}
		// Fence colliders become solid; every other collider touched becomes a trigger.
		if (other.gameObject.tag == "Fench") 
		{
			other.gameObject.GetComponent<Collider>().isTrigger = false; 
		}
		else
		{
			other.gameObject.GetComponent<Collider>().isTrigger = true; 
		}

	}

}
