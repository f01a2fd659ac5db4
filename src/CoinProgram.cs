using UnityEngine;
using UnityEngine.UI;

public class CoinProgram : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Fires only with a trigger collider and a Rigidbody on either object.
    /// </summary>
    private void OnTriggerEnter(Collider Oths)
    {
        
    }
}
