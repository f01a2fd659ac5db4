/*
 * Pages two UI strips sideways together, the player list 100 units and the button list 1000 per
 * step, and toggles the arrow buttons by the button list's offset.
 */
using UnityEngine;
using UnityEngine.UI;

public class Stepper : MonoBehaviour
{
    [SerializeField]
    Transform PlayerLists;
    /// <summary>
    /// Only x ever changes, so each step also puts the list at local y and z 0.
    /// </summary>
    Vector3 temp;

    [SerializeField]
    Transform ButtonList;
    Vector3 temper;

    [SerializeField]
    private GameObject LeftButton;
    [SerializeField]
    private GameObject RightButton;

    public void Right()
    {
        temp.x = temp.x + -100;
        PlayerLists.localPosition = temp;
        temper.x = temper.x + -1000f;
        ButtonList.localPosition = temper;
    }

    public void Left()
    {
        temp.x = temp.x + 100;
        PlayerLists.localPosition = temp;
        temper.x = temper.x + 1000f;
        ButtonList.localPosition = temper;
    }

    /// <summary>
    /// Five stops: at 0 the left arrow hides, at -4000 the right, and between them both show; other
    /// offsets change nothing. Two Right calls give -2000, so both show.
    /// </summary>
    void Update()
    {
        if (temper.x == -4000)
        {
            RightButton.gameObject.SetActive(false);
            LeftButton.gameObject.SetActive(true);
        }
        if (temper.x == -3000)
        {
            LeftButton.gameObject.SetActive(true);
            RightButton.gameObject.SetActive(true);
        }
        if (temper.x == -2000)
        {
            LeftButton.gameObject.SetActive(true);
            RightButton.gameObject.SetActive(true);
        }
        if (temper.x == -1000)
        {
            LeftButton.gameObject.SetActive(true);
            RightButton.gameObject.SetActive(true);
        }
        if (temper.x == 0)
        {
            LeftButton.gameObject.SetActive(false);
            RightButton.gameObject.SetActive(true);
        }
    }
}
