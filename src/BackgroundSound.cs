/*
 * Each frame, hides the musicOff object when the stored "Music On" preference is exactly "True",
 * and shows it otherwise.
 */
using UnityEngine; using System.Collections;
[System.Serializable]
public class BackgroundSound : MonoBehaviour {
	public GameObject musicOff;
	// Update is called once per frame
	void Update () {
		string musicOn = PlayerPrefs.GetString("Music On");
		if(musicOn =="True") musicOff.SetActive(false); else musicOff.SetActive(true);
	}
}
