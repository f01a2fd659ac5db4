/*
 * Freezes game time on pause and restores it on resume, which also hides the panel that
 * PauseAndResumeMenu shows.
 */
using UnityEngine;

public class PauseAndResume : MonoBehaviour
{
    [SerializeField]
    GameObject PauseAndResumePanel;
    public void PauseButton()
    {
        Time.timeScale = 0f; 
    }
    public void ResumeButton()
    {
        Time.timeScale = 1f;
        PauseAndResumePanel.gameObject.SetActive(false);
    }
    public void PauseAndResumeMenu()
    {
        PauseAndResumePanel.gameObject.SetActive(true);
    }
}
