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
        // This needs an AudioSource on the same GameObject and calls Play on it every frame.
        audio.Play();
        
    }
}
