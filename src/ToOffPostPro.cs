/*
 * Switches between two camera objects: ToOfCam leaves Cam2nd active and Cam1st off, and ToOnCam
 * does the reverse; each call sets both objects.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToOffPostPro : MonoBehaviour
{
    [SerializeField]
    GameObject Cam2nd;
    [SerializeField]
    GameObject Cam1st;
    public void ToOfCam()
    {
        Cam1st.gameObject.SetActive(false);
        Cam2nd.gameObject.SetActive(true);
    }
    public void ToOnCam()
    {
        Cam1st.gameObject.SetActive(true);
        Cam2nd.gameObject.SetActive(false);
    }
}
