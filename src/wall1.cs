/*
 * When anything enters this object's trigger, one of two serialized objects is chosen at random
 * and shown, and the other is hidden. DeAct hides aa1 and bb1, and ActImage shows the WrongePhoto
 * image.
 */
using UnityEngine;
using UnityEngine.UI;

public class wall1 : MonoBehaviour
{
    [SerializeField]
    private Image WrongePhoto;
    private int b;
    private int d;
    [SerializeField]
    private GameObject aa1, bb1,BugsPoseButt,DaffyPoseButt,LolaPoseButt;

   private bool IfCollide;
    [SerializeField]
   private GameObject a1,b1;
   public static bool IsPhotoWon, IsGrabbed;
   private int pick;
    void Update()
    {
        

    }

    void OnTriggerEnter(Collider other)
    {
        IfCollide =true;
        if(IfCollide ==true)
        {
            // Random.Range(1, 3) returns 1 or 2, so exactly one branch runs and exactly one of the
            // two objects ends up active.
            pick = Random.Range(1, 3);
            if (pick == 1)
            {
                a1.gameObject.SetActive(true);
                b1.gameObject.SetActive(false);
                IfCollide =false;
            }
            if (pick == 2)
            {
                b1.gameObject.SetActive(true);
                a1.gameObject.SetActive(false);
                IfCollide =false;
            }
        }
        
    }






    public void DeAct()
    {
        aa1.gameObject.SetActive(false);
        bb1.gameObject.SetActive(false);
        
    }
    public void ActImage()
    {
        WrongePhoto. gameObject.SetActive(true);
    }
    
 
}
