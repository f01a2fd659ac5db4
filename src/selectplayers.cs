/*
 * Each button loads a scene by name through Application.LoadLevel: one scene per playable
 * character, and ShopnMenu to go back.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class selectplayers : MonoBehaviour
{
    public void PlayBugs()
    {
        
        // Names must match scenes added to the build settings, or the load fails.
        Application.LoadLevel("play loonytune");
    }
    public void PlayTaz()
    {
        
        Application.LoadLevel("taz");
    }
    public void daffy()
    {
        
        Application.LoadLevel("daffy");
    }
    public void tweety()
    {
        
        Application.LoadLevel("tweety");
    }
    public void PlayLola()
    {
        
        Application.LoadLevel("lola");
    }
    public void backtomenunshop()
    {
        
        Application.LoadLevel("ShopnMenu");
    }
}
