/*
 * Declares a frame update and a DoSlowmotion method, both with empty bodies.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TimeManager : MonoBehaviour
{
    
    void Update()
    {
        
    }
    public void DoSlowmotion()
    {
        
    }
}
