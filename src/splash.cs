/*
 * Draws a full-screen texture on every GUI pass, and two seconds after Start loads build scene
 * index 1.
 */
using UnityEngine;
[System.Serializable]
public class splash : MonoBehaviour
{
    public Texture splashTexture;

    public void Start()
    {

        Invoke("OnLoad",2);
    }
    public void Update()
    {

    }
    public void OnGUI()
    {
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), splashTexture);
    }
    public void OnLoad()
    {
        Application.LoadLevel(1);
    }
}
