/*
 * Covers the screen with the splash texture on every GUI pass, and three seconds after Start loads
 * build scene index 1.
 */
using UnityEngine;
[System.Serializable]
public class SplashLevelLoader : MonoBehaviour
{
    public Texture splash;
    public void Start()
    {
        
        Invoke("OnLoad", 3);
    }
    public void Update()
    {

    }
    public void OnGUI()
    {
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), splash);
    }
    public void OnLoad()
    {
        Application.LoadLevel(1);
    }
}
