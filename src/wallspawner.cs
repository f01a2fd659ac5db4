/*
 * Runs the wall-and-pose round. Every few seconds it spawns one of sixteen wall prefabs 120 units
 * ahead of the player and records which one in check. The matching ActivatePose call then plays
 * that pose on the player and the four character animators and counts a crossing. FixedUpdate
 * keeps a single wait coroutine alive for spawning and, after a correct pose, starts CentureDown
 * to show the csc object again two seconds later. Update turns counter changes into the lifetime
 * total, the current count and the saved best, writes them to the UI and saves them through ES2.
 * It also publishes the player position in a static field and destroys Dest when the saved DN flag
 * is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class wallspawner : MonoBehaviour
{
    [SerializeField]
    private GameObject Dest;
    private bool DestroyNow;
    [SerializeField]
    Text MainWallCrossedText;
    [SerializeField]
    private Animator BugsAnim;
    private int PlayStartAnimation;
    /// <summary>
    /// Value of counter as of the previous Update; the gap between the two is how many walls were
    /// crossed since then.
    /// </summary>
    private int WallCrossed;
    /// <summary>
    /// Best count, read from HWC in Start and saved again whenever the current count beats it.
    /// </summary>
    public int HighestWallCrossed;
    public int MainWallCrossed;
    private int Intit;
    [SerializeField]
    private Text HWC;
    [SerializeField]
    private Text WC;
    [SerializeField]
    private Text WC2;
    /// <summary>
    /// 1 while no spawn wait is pending; wait sets it to 0 before its first yield, so FixedUpdate
    /// cannot start a second wait alongside it.
    /// </summary>
    private int IsRunning = 1;
    private float time1 = 5f;
    int i = 1;
    Vector3 bv;
    [SerializeField]
    Transform BoxPosition;
    [SerializeField]
    private Animator DaffyPoseAnim;
    [SerializeField]
    private Animator LolaPoseAnim;
    [SerializeField]
    private Animator TazPoseAnim;
    [SerializeField]
    private Animator TweetyPoseAnim;
    /// <summary>
    /// Static copy of playerpos refreshed in every Update, so other code can read the player's
    /// position without a reference to this component.
    /// </summary>
    public static Vector3 publicplpos;
    public static bool TimeForVehicalInst;
    private int numoutfadder;
    [SerializeField]
    private Animator posebuttanim;
    private void Start()
    {
        // DN and HWC are read with ES2 at scene start, so the best shown before any crossing is
        // the saved value.
        DestroyNow = ES2.Load<bool>("DN");
        HighestWallCrossed = 0;
        HighestWallCrossed = ES2.Load<int>("HWC");
        PlayStartAnimation = Random.Range(1, 1);
        HighestWallCrossed = ES2.Load<int>("HWC");
        ranoutofnum = Random.Range(15, 25);
        numoutfadder = ranoutofnum;
        temp = PlBug.center;
    }

    private void Update()
    {
        // DestroyNow mirrors the saved DN flag, so Dest is removed on the first frame of any
        // session after DestroyClearButton was called.
        if (DestroyNow)
        {
            Destroy(Dest);
        }
        // Each wall crossed since the last frame is banked in MainWallCrossed and saved under "mw".
        if (counter > WallCrossed)
        {
            // Only growth is added; when counter drops below WallCrossed, nothing is taken off.
            // Example: WallCrossed 3 and counter 5 add 2, then WallCrossed becomes 5.
            MainWallCrossed += counter - WallCrossed;
            ES2.Save<int>(MainWallCrossed, "mw");
        }
        MainWallCrossedText.text = MainWallCrossed.ToString();
        // This must follow the comparison above. Updating it first would make the gap always 0,
        // and nothing would be banked.
        WallCrossed = counter;
        // While the best is 0 it takes the current count and is saved on every frame, so after
        // ClearALL the saved best follows the running count rather than staying 0.
        if (HighestWallCrossed == 0)
        {
            HighestWallCrossed = WallCrossed;
            ES2.Save<int>(HighestWallCrossed, "HWC");
        }
        // Example: a best of 7 and a count of 8 save 8 under HWC, and the texts below then show 8
        // for both.
        if (WallCrossed > HighestWallCrossed)
        {
            HighestWallCrossed = WallCrossed;
            ES2.Save<int>(HighestWallCrossed, "HWC");
        }
        HWC.text = HighestWallCrossed.ToString();
        WC.text = WallCrossed.ToString();
        WC2.text = WallCrossed.ToString();
        if (time1 <= 0 && onlyonce)
        {
            ranoutofnum = Random.Range(2, 2);
            counter = 0;
            onlyonce = false;
            time1 = 5f;
            k = false;
        }
        // Copied each frame, so readers see the position as of this component's last Update.
        publicplpos.x = playerpos.position.x;
        publicplpos.y = playerpos.position.y;
        publicplpos.z = playerpos.position.z;
    }

    private void FixedUpdate()
    {
        // startenum is set by any ActivatePose that matches and is consumed here. Poses matched
        // before the next fixed step therefore start a single CentureDown.
        if (startenum)
        {
            StartCoroutine(CentureDown());
            startenum = false;
        }
        // k, set in the inspector, blocks new spawns while true. A wait already running still
        // finishes and spawns one more wall.
        if (!k)
        {
            if (IsRunning == 1)
            {
                // StartCoroutine runs wait up to its first yield at once, and wait clears
                // IsRunning there, so only one wait is pending at a time.
                StartCoroutine(wait());
            }
        }
    }

    private void spawnWall()
    {
        // Integer Random.Range excludes 17, so wallnumber is 1 to 16 and indexes wall1[0] to
        // wall1[15]. wall1 needs at least 16 entries.
        wallnumber = Random.Range(1, 17);
        if (wallnumber == 1)
        {
            // check names the newest wall, and the ActivatePose methods compare against it. The
            // next spawn overwrites it, so only the newest wall can be matched.
            check = 1;
            // Walls go 120 units ahead of the player on x at a fixed z, so a player at x 30 gets a
            // wall at x 150.
            pos.x = playerpos.position.x + 120;
            pos.y = 4.66f;
            pos.z = 3.35f;
            // Index is wallnumber - 1. The wall is spawned with this object's rotation.
            Instantiate(wall1[0], pos, transform.rotation);
        }
        if (wallnumber == 2)
        {
            check = 2;
            pos.x = playerpos.position.x + 120;
            pos.y = 4.66f;
            pos.z = 3.35f;
            Instantiate(wall1[1], pos, transform.rotation);
        }
        if (wallnumber == 3)
        {
            check = 3;
            pos.x = playerpos.position.x + 120;
            pos.y = 4.66f;
            pos.z = 3.35f;
            Instantiate(wall1[2], pos, transform.rotation);
        }
        if (wallnumber == 4)
        {
            check = 4;
            pos.x = playerpos.position.x + 120;
            pos.y = 4.66f;
            pos.z = 3.35f;
            Instantiate(wall1[3], pos, transform.rotation);
        }
        if (wallnumber == 5)
        {
            check = 5;
            pos.x = playerpos.position.x + 120;
            pos.y = 4.66f;
            pos.z = 3.35f;
            Instantiate(wall1[4], pos, transform.rotation);
        }
        if (wallnumber == 6)
        {
            check = 6;
            pos.x = playerpos.position.x + 120;
            pos.y = 4.66f;
            pos.z = 3.35f;
            Instantiate(wall1[5], pos, transform.rotation);
        }
        if (wallnumber == 7)
        {
            check = 7;
            pos.x = playerpos.position.x + 120;
            // Walls 7 to 16 sit at y 4.73, while walls 1 to 6 use 4.66.
            pos.y = 4.73f;
            pos.z = 3.35f;
            Instantiate(wall1[6], pos, transform.rotation);
        }
        if (wallnumber == 8)
        {
            check = 8;
            pos.x = playerpos.position.x + 120;
            pos.y = 4.73f;
            pos.z = 3.35f;
            Instantiate(wall1[7], pos, transform.rotation);
        }
        if (wallnumber == 9)
        {
            check = 9;
            pos.x = playerpos.position.x + 120;
            pos.y = 4.73f;
            pos.z = 3.35f;
            Instantiate(wall1[8], pos, transform.rotation);
        }
        if (wallnumber == 10)
        {
            check = 10;
            pos.x = playerpos.position.x + 120;
            pos.y = 4.73f;
            pos.z = 3.35f;
            Instantiate(wall1[9], pos, transform.rotation);
        }
        if (wallnumber == 11)
        {
            check = 11;
            pos.x = playerpos.position.x + 120;
            pos.y = 4.73f;
            pos.z = 3.35f;
            Instantiate(wall1[10], pos, transform.rotation);
        }
        if (wallnumber == 12)
        {
            check = 12;
            pos.x = playerpos.position.x + 120;
            pos.y = 4.73f;
            pos.z = 3.35f;
            Instantiate(wall1[11], pos, transform.rotation);
        }
        if (wallnumber == 13)
        {
            check = 13;
            pos.x = playerpos.position.x + 120;
            pos.y = 4.73f;
            pos.z = 3.35f;
            Instantiate(wall1[12], pos, transform.rotation);
        }
        if (wallnumber == 14)
        {
            check = 14;
            pos.x = playerpos.position.x + 120;
            pos.y = 4.73f;
            pos.z = 3.35f;
            Instantiate(wall1[13], pos, transform.rotation);
        }
        if (wallnumber == 15)
        {
            check = 15;
            pos.x = playerpos.position.x + 120;
            pos.y = 4.73f;
            pos.z = 3.35f;
            Instantiate(wall1[14], pos, transform.rotation);
        }
        if (wallnumber == 16)
        {
            check = 16;
            pos.x = playerpos.position.x + 120;
            pos.y = 4.73f;
            pos.z = 3.35f;
            // This is the last branch, so any wall1 entries past index 15 are never spawned.
            Instantiate(wall1[15], pos, transform.rotation);
        }
    }

    IEnumerator wait()
    {
        IsRunning = 0;
        // RandomRange with equal bounds returns that bound, so every wait lasts 4 seconds of
        // scaled time; while Time.timeScale is 0 the wait does not elapse and spawning stops.
        NoS = Random.RandomRange(4, 4);
        yield return new WaitForSeconds(NoS);
        spawnWall();
        // IsRunning returns to 1 only after the wall exists, so the next wait starts on the
        // following fixed step, and walls come about 4 seconds plus one fixed step apart.
        IsRunning = 1;
        i++;
    }

    IEnumerator CentureDown()
    {
        // csc reappears 2 seconds of scaled time after a matching pose hid it.
        yield return new WaitForSeconds(2f);
        csc.gameObject.SetActive(true);
    }

    public void ActivatePose1()
    {
        // A call that does not match the newest wall does nothing. check keeps its value after a
        // match, so repeating this call before the next spawn adds to counter again.
        if (check == 1)
        {
            csc.gameObject.SetActive(false);
            groupa.gameObject.SetActive(false);
            playeranim.Play("1");
            DaffyPoseAnim.Play("1");
            LolaPoseAnim.Play("1");
            TazPoseAnim.Play("1");
            TweetyPoseAnim.Play("1");
            groupa.gameObject.SetActive(false);
            // FixedUpdate picks this up and starts CentureDown, which shows csc again after 2
            // seconds.
            startenum = true;
            // On its next run Update banks this increase into MainWallCrossed and compares it with
            // the best.
            counter++;
        }
    }

    public void ActivatePose2()
    {
        if (check == 2)
        {
            csc.gameObject.SetActive(false);
            playeranim.Play("2");
            playeranim.Play("2");
            DaffyPoseAnim.Play("2");
            LolaPoseAnim.Play("2");
            TazPoseAnim.Play("2");
            TweetyPoseAnim.Play("2");
            groupa.gameObject.SetActive(false);
            startenum = true;
            counter++;
        }
    }

    public void ActivatePose3()
    {
        if (check == 3)
        {
            Debug.Log("EX");
            playeranim.Play("3");
            playeranim.Play("3");
            DaffyPoseAnim.Play("3");
            LolaPoseAnim.Play("3");
            TazPoseAnim.Play("3");
            TweetyPoseAnim.Play("3");
            groupb.gameObject.SetActive(false);
            startenum = true;
            csc.gameObject.SetActive(false);
            counter++;
        }
    }

    public void ActivatePose4()
    {
        if (check == 4)
        {
            playeranim.Play("4");
            playeranim.Play("4");
            DaffyPoseAnim.Play("4");
            LolaPoseAnim.Play("4");
            TazPoseAnim.Play("4");
            TweetyPoseAnim.Play("4");
            groupb.gameObject.SetActive(false);
            startenum = true;
            csc.gameObject.SetActive(false);
            // Only poses 4, 5 and 6 also play posebuttclose on posebuttanim.
            posebuttanim.Play("posebuttclose");
            counter++;
        }
    }

    public void ActivatePose5()
    {
        if (check == 5)
        {
            playeranim.Play("5");
            playeranim.Play("5");
            DaffyPoseAnim.Play("5");
            LolaPoseAnim.Play("5");
            TazPoseAnim.Play("5");
            TweetyPoseAnim.Play("5");
            groupc.gameObject.SetActive(false);
            startenum = true;
            csc.gameObject.SetActive(false);
            posebuttanim.Play("posebuttclose");
            counter++;
        }
    }

    public void ActivatePose6()
    {
        if (check == 6)
        {
            playeranim.Play("6");
            playeranim.Play("6");
            DaffyPoseAnim.Play("6");
            LolaPoseAnim.Play("6");
            TazPoseAnim.Play("6");
            TweetyPoseAnim.Play("6");
            groupc.gameObject.SetActive(false);
            startenum = true;
            csc.gameObject.SetActive(false);
            posebuttanim.Play("posebuttclose");
            counter++;
        }
    }

    public void ActivatePose7()
    {
        // Poses 7 to 16 hide groupc and csc like 5 and 6 but leave posebuttanim alone.
        if (check == 7)
        {
            playeranim.Play("7");
            playeranim.Play("7");
            DaffyPoseAnim.Play("7");
            LolaPoseAnim.Play("7");
            TazPoseAnim.Play("7");
            TweetyPoseAnim.Play("7");
            groupc.gameObject.SetActive(false);
            startenum = true;
            csc.gameObject.SetActive(false);
            counter++;
        }
    }

    public void ActivatePose8()
    {
        if (check == 8)
        {
            playeranim.Play("8");
            playeranim.Play("8");
            DaffyPoseAnim.Play("8");
            LolaPoseAnim.Play("8");
            TazPoseAnim.Play("8");
            TweetyPoseAnim.Play("8");
            groupc.gameObject.SetActive(false);
            startenum = true;
            csc.gameObject.SetActive(false);
            counter++;
        }
    }

    public void ActivatePose9()
    {
        if (check == 9)
        {
            playeranim.Play("9");
            playeranim.Play("9");
            DaffyPoseAnim.Play("9");
            LolaPoseAnim.Play("9");
            TazPoseAnim.Play("9");
            TweetyPoseAnim.Play("9");
            groupc.gameObject.SetActive(false);
            startenum = true;
            csc.gameObject.SetActive(false);
            counter++;
        }
    }

    public void ActivatePose10()
    {
        if (check == 10)
        {
            playeranim.Play("10");
            playeranim.Play("10");
            DaffyPoseAnim.Play("10");
            LolaPoseAnim.Play("10");
            TazPoseAnim.Play("10");
            TweetyPoseAnim.Play("10");
            groupc.gameObject.SetActive(false);
            startenum = true;
            csc.gameObject.SetActive(false);
            counter++;
        }
    }

    public void ActivatePose11()
    {
        if (check == 11)
        {
            playeranim.Play("11");
            playeranim.Play("11");
            DaffyPoseAnim.Play("11");
            LolaPoseAnim.Play("11");
            TazPoseAnim.Play("11");
            TweetyPoseAnim.Play("11");
            groupc.gameObject.SetActive(false);
            startenum = true;
            csc.gameObject.SetActive(false);
            counter++;
        }
    }

    public void ActivatePose12()
    {
        if (check == 12)
        {
            playeranim.Play("12");
            playeranim.Play("12");
            DaffyPoseAnim.Play("12");
            LolaPoseAnim.Play("12");
            TazPoseAnim.Play("12");
            TweetyPoseAnim.Play("12");
            groupc.gameObject.SetActive(false);
            startenum = true;
            csc.gameObject.SetActive(false);
            counter++;
        }
    }

    public void ActivatePose13()
    {
        if (check == 13)
        {
            playeranim.Play("13");
            playeranim.Play("13");
            DaffyPoseAnim.Play("13");
            LolaPoseAnim.Play("13");
            TazPoseAnim.Play("13");
            TweetyPoseAnim.Play("13");
            groupc.gameObject.SetActive(false);
            startenum = true;
            csc.gameObject.SetActive(false);
            counter++;
        }
    }

    public void ActivatePose14()
    {
        if (check == 14)
        {
            playeranim.Play("14");
            playeranim.Play("14");
            DaffyPoseAnim.Play("14");
            LolaPoseAnim.Play("14");
            TazPoseAnim.Play("14");
            TweetyPoseAnim.Play("14");
            groupc.gameObject.SetActive(false);
            startenum = true;
            csc.gameObject.SetActive(false);
            counter++;
        }
    }

    public void ActivatePose15()
    {
        if (check == 15)
        {
            playeranim.Play("15");
            playeranim.Play("15");
            DaffyPoseAnim.Play("15");
            LolaPoseAnim.Play("15");
            TazPoseAnim.Play("15");
            TweetyPoseAnim.Play("15");
            groupc.gameObject.SetActive(false);
            startenum = true;
            csc.gameObject.SetActive(false);
            counter++;
        }
    }

    public void ActivatePose16()
    {
        if (check == 16)
        {
            playeranim.Play("16");
            DaffyPoseAnim.Play("16");
            LolaPoseAnim.Play("16");
            TazPoseAnim.Play("16");
            TweetyPoseAnim.Play("16");
            groupc.gameObject.SetActive(false);
            startenum = true;
            csc.gameObject.SetActive(false);
            counter++;
        }
    }

    /// <summary>
    /// Hidden by each matching pose and shown again by CentureDown two seconds later.
    /// </summary>
    [SerializeField]
    private GameObject csc;
    private int ranoutofnum;
    private bool stopspawnwalls;
    bool onlyonce;
    int wallnumber;
    int check;
    int NoS;
    /// <summary>
    /// Sixteen wall prefabs, indexed by wallnumber - 1.
    /// </summary>
    [SerializeField]
    GameObject[] wall1;
    [SerializeField]
    Transform playerpos;
    Vector3 pos;
    /// <summary>
    /// Static, so it is shared by every wallspawner and keeps its value across scene loads.
    /// </summary>
    public static bool startenum;
    /// <summary>
    /// Walls crossed this round. It is raised only by matching ActivatePose calls and read by
    /// Update.
    /// </summary>
    public int counter = 0;
    bool itshouldbecalled = false;
    /// <summary>
    /// While true, FixedUpdate starts no new spawn wait.
    /// </summary>
    [SerializeField]
    bool k = false;
    /// <summary>
    /// groupa is hidden by poses 1 and 2, groupb by poses 3 and 4, and groupc by poses 5 to 16.
    /// </summary>
    [SerializeField]
    public GameObject groupa;
    [SerializeField]
    public GameObject groupb;
    [SerializeField]
    public GameObject groupc;

    [SerializeField]
    CharacterController PlBug;
    Vector3 temp;
    Vector3 ros;
    [SerializeField]
    Animator playeranim;
    private void Awake()
    {
    }
    public static wallspawner instance;
    private void OnTriggerEnter(Collider other)
    {
        itshouldbecalled = true;
        if (itshouldbecalled == true)
        {
            loadfun();
        };
    }

    void loadfun()
    {
        itshouldbecalled = false;
    }
    /// <summary>
    /// Saves the best as 0 and DN as false. MainWallCrossed is reset only in memory; "mw" keeps the
    /// old count until the next wall is crossed.
    /// </summary>
    public void ClearALL()
    {
        // Because Update replaces a best of 0 with the current count and saves it, HWC holds the
        // running count again from the next frame.
        HighestWallCrossed = 0;
        MainWallCrossed = 0;
        DestroyNow = false;
        ES2.Save<bool>(DestroyNow, "DN");
        ES2.Save<int>(HighestWallCrossed, "HWC");
    }
    public void DestroyClearButton()
    {
        // Dest is destroyed on the next frame, and because DN is saved as true, again at the start
        // of every later session until ClearALL saves false.
        DestroyNow = true;
        ES2.Save<bool>(DestroyNow, "DN");
    }
}
