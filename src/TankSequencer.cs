/*
 * Each frame, this enables the next of five tanks once the previous tank has no active
 * MeshCollider left beneath it. A false tankActive entry lets that step run, and setting it true
 * keeps the step from repeating.
 */
using UnityEngine;

[System.Serializable] 

public class TankSequencer : MonoBehaviour {

	public GameObject[] tankArray;
	public bool[] tankActive;
	void Start(){
	}
	void Update () {
		//turns on 2nd tank when first tank is destroyed
		if (tankArray [0].GetComponentsInChildren (typeof(MeshCollider)).Length == 0 && 
			tankActive[0] == false) {
			tankArray [1].SetActive (true);
			tankActive [0] = true;
			tankActive [1] = false;
			print (tankActive [1]);
		}
		if (tankArray [1].GetComponentsInChildren (typeof(MeshCollider)).Length == 0 && 
			tankActive[1] == false) {
			tankArray [2].SetActive (true);
			tankActive [1] = true;
			tankActive [2] = false;
		}

		if (tankArray [2].GetComponentsInChildren (typeof(MeshCollider)).Length == 0 && 
			tankActive[2] == false) {
			tankArray [3].SetActive (true);
			tankActive [2] = true;
			tankActive [3] = false;
		}

		if (tankArray [3].GetComponentsInChildren (typeof(MeshCollider)).Length == 0 && 
			tankActive[3] == false) {
			tankArray [4].SetActive (true);
			tankActive [3] = true;
		}
			
	}
}
