/*
 * Waits 0.8 seconds after the scene starts, then loads the scene named Boot.
 */
using UnityEngine;

public class HealthGameSceneManager : MonoBehaviour
{

    
    // Use this for initialization
    void Start()
    {
        Invoke("LoadLevel", 0.8f);
    }


    private void LoadLevel()
    {
        Application.LoadLevel("Boot");
    }
}
