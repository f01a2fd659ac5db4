/*
 * Keeps game time at 1.2 times real speed, reapplying it every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeScaleController : MonoBehaviour
{
    protected int ScoreValue = 0;
    void Start()
    {      
    }
    void Update()
    {
        Time.timeScale = 1.2f;
    }
}
