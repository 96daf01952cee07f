using UnityEngine;
[System.Serializable]
public class RainAmbience : MonoBehaviour
{
    public AudioClip RainVoice;
    public void Start()
    {
        
    }
    public void Update()
    {
        // This needs an AudioSource on the same GameObject, and starts it again once it ends.
        if (!audio.isPlaying)
            audio.Play();
        
    }
}
