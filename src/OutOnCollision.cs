/*
 * Reacts to the player's contacts and links run progress to saved values. Start loads the ticket
 * count into the wheel script and the crossed-wall count into the spawner, and Update copies that
 * count into a label every frame. OnCollisionEnter moves Player.center, plays the game-over panel
 * drop and plays one of two fall clips on all five character animators. A trigger contact shows
 * the crash panel and stops the pose group and camera script. ExchangeCrossedWallWithTickets
 * trades 50 crossed walls for one ticket and saves both counts.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.SceneManagement;

public class OutOnCollision : PlayerMotor
{
    [SerializeField]
    private Animator DontEnoughMainWallCrossed;
    [SerializeField]
    private wheelspin1 WheelSpinScript;
    [SerializeField]
    private GameObject PoseGroup, cam;
    
    [SerializeField]
    private GameObject CC;
    [SerializeField]
    private Text MwT;
    public wallspawner Spawner;

    [SerializeField]
    private Animator FallBuges, FallDaffy, FallTaz, FallTweety, FallLola;
    private int FallRandomDec;
    [SerializeField]
    private Animator GameOverPanel;
    [SerializeField]
    private GameObject CrashPanel;
    void Start()
    {
        // Both keys are also written by the exchange below, and "ticketSD" by the wheel script, so
        // counts carry over between scenes.
        WheelSpinScript.tickets = ES2.Load<int>("ticketSD");
        Spawner.MainWallCrossed = ES2.Load<int>("mw");
    }

    void Update()
    {
        MwT.text =Spawner.MainWallCrossed.ToString();
    }
    
    
    private bool collidied;
    private Vector3 GooDown;
    private int coll;
    void OnCollisionEnter(Collision col)
    {
        coll =1;
      
        // coll is set to 1 just above, so this branch runs on every collision.
        if (coll == 1)
        {
            GooDown.y = 3.6f;
            GooDown.x = 47.6f;
            GooDown.z = 3.32f;
            Player.center = GooDown;
            GameOverPanel.Play("GoDown");


            
            // With int bounds Random.Range excludes the upper one, so FallRandomDec is 1 or 2 and
            // exactly one of the two blocks below plays, with the same clip for every character.
            FallRandomDec = Random.Range(1, 3);
            if (FallRandomDec == 1)
            {
                FallBuges.Play("fall1");
                FallDaffy.Play("fall1");
                FallLola.Play("fall1");
                FallTweety.Play("fall1");
                FallTaz.Play("fall1");
            }
            if (FallRandomDec == 2)
            {
                FallBuges.Play("fall2");
                FallDaffy.Play("fall2");
                FallLola.Play("fall2");
                FallTweety.Play("fall2");
                FallTaz.Play("fall2");

            }
        }
        if (collidied==true)
        {
            CC.gameObject.SetActive(false);
            // Saved under "mw" so the next Start reloads this count.
            ES2.Save(Spawner.MainWallCrossed,"mw");
            GameOverPanel.Play("GoDown");

            FallRandomDec = Random.Range(1, 3);
            if (FallRandomDec == 1)
            {
                FallBuges.Play("fall1");
                FallDaffy.Play("fall1");
                FallLola.Play("fall1");
                FallTweety.Play("fall1");
                FallTaz.Play("fall1");
            }
            if (FallRandomDec == 2)
            {
                FallBuges.Play("fall2");
                FallDaffy.Play("fall2");
                FallLola.Play("fall2");
                FallTweety.Play("fall2");
                FallTaz.Play("fall2");

            }
            // Cleared so a later collision skips this block until collidied is true again.
            collidied =false;
        }
       
    }
    void WhiteLine()
    {
        PoseGroup.gameObject.SetActive(false);
        cam.GetComponent<cameras>().enabled = false;
    }
    void OnTriggerEnter(Collider other)
    {
        CrashPanel.gameObject.SetActive(true);
        WhiteLine();
    }
    public void ExchangeCrossedWallWithTickets()
    {
        // For example, 120 walls become 70 and tickets grow by one. With 49 walls nothing changes
        // and the warning animation plays instead.
        if(Spawner.MainWallCrossed >=50)
        {
        Spawner.MainWallCrossed = Spawner.MainWallCrossed -50;
        WheelSpinScript.tickets +=1;
        ES2.Save(WheelSpinScript.tickets,"ticketSD");
        ES2.Save(Spawner.MainWallCrossed,"mw");
        }
        else
        {
            DontEnoughMainWallCrossed.Play("comeandgo");
        }
    }
}
