/*
 * Loads the "Play Scene" scene, or shows and hides the credits image by switching its game object
 * on and off.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class credit : MonoBehaviour
{
    /// <summary>
    /// Set in the Inspector; both credit methods dereference it.
    /// </summary>
    [SerializeField]
    private Image Credit;

    public void Run()
    {
        Application.LoadLevel("Play Scene");
    }

    public void CreditOpen()
    {
        Credit.gameObject.SetActive(true);
    }

    public void CreditClose()
    {
        Credit.gameObject.SetActive(false);
    }
}
