/*
 * Turns a one-finger swipe, or a matching button call, into a lane change or a randomly picked
 * jump or down animation. Update times and measures the first touch from Began to Ended and calls
 * Swipe only when the gesture was both quick and long enough. Swipe then acts on whichever axis
 * moved more. Left, Right, Up and Down repeat the four swipe branches for buttons and share the
 * same ModifiedPos, so button and swipe moves add up.
 */
using UnityEngine;
using UnityEngine.UI;
public class SwipeControl : MonoBehaviour
{

    [SerializeField]
    Transform PlayerPos;
    /// <summary>
    /// Target for lane changes. Its z accumulates across calls and is never read back from the
    /// player, and y is never written. Each move therefore also sets the player's y to 0, and the
    /// first move lands at z 1.4 or -1.4 whatever z the player had.
    /// </summary>
    Vector3 ModifiedPos;
    [SerializeField]
    private Animator Charactor;
    [SerializeField]
    private Animator Charactor2;
    [SerializeField]
    private Animator CarControll;
    /// <summary>
    /// Upper limit in seconds; a touch held this long or longer is not a swipe.
    /// </summary>
    [SerializeField]
    private float MaxTime;
    /// <summary>
    /// Screen distance in pixels that a touch must strictly exceed to count as a swipe.
    /// </summary>
    [SerializeField]
    private float MinSwipeDist;
    private float EndTime;
    private float StartTime;
    private Vector3 StartPos;
    private Vector3 EndPos;
    private float swipe;
    private float SwipeDistance;
    private float SwipeTime;
    private int RanAnimNumUP;
    private int RanAnimNumDP;

    void Start()
    {
        
    }

    void Update()
    {
        // Only the first touch is read. Moved, Stationary and Canceled phases change nothing, so
        // StartPos keeps the last Began position.
        if(Input.touchCount > 0)
        {
            Touch touch = Input.GetTouch(0);
            if(touch.phase == TouchPhase.Began)
            {
                // Time.time is scaled game time.
                StartTime = Time.time;
                StartPos = touch.position;
            }
            else if(touch.phase == TouchPhase.Ended)
            {
                EndPos = touch.position;
                EndTime = Time.time;
                // Only the end points and total duration are measured, not the path between.
                // Example: with MaxTime 0.3 and MinSwipeDist 100, a 150-pixel flick in 0.2 s calls
                // Swipe, but the same flick in 0.4 s, or an 80-pixel one in 0.1 s, does nothing.
                SwipeDistance = (EndPos - StartPos).magnitude;
                SwipeTime = EndTime - StartTime;
                if(SwipeTime < MaxTime && SwipeDistance > MinSwipeDist)
                {
                    Swipe();
                }
            }
        }
    }
    void Swipe()
    {
        // The Vector3 difference converts to Vector2 by dropping z, which is 0 for touch
        // positions.
        Vector2 Distance = EndPos - StartPos;
        // The larger axis wins. An exact diagonal has equal magnitudes, matches neither branch,
        // and does nothing.
        if (Mathf.Abs(Distance.x) > Mathf.Abs(Distance.y))
        {
            // A rightward swipe moves the player 1.4 toward negative z and plays Swipe L. A
            // leftward swipe moves it 1.4 toward positive z and plays Swipe R. Right and Left
            // below do the same for buttons.
            if(Distance.x > 0)
            {
                ModifiedPos.x = PlayerPos.position.x;
                ModifiedPos.z = ModifiedPos.z - 1.4f;
                PlayerPos.position = ModifiedPos;
                Charactor.Play("Swipe L");
            }
            if(Distance.x < 0)
            {
                ModifiedPos.x = PlayerPos.position.x;
                ModifiedPos.z = ModifiedPos.z + 1.4f;
                Charactor.Play("Swipe R");
                PlayerPos.position = ModifiedPos;
            }
        }
        else if (Mathf.Abs(Distance.x) < Mathf.Abs(Distance.y))
        {
            if(Distance.y > 0)
            {
                // Integer RandomRange excludes the upper bound, so this gives 1 to 6, mapping to
                // j1 to j6 on Charactor. Charactor2 and CarControll play the same states whichever
                // number comes up.
                RanAnimNumUP = Random.RandomRange(1, 7);
                if (RanAnimNumUP == 1)
                {
                    Charactor.Play("j1");
                    Charactor2.Play("BugsJumpHigh");
                    CarControll.Play("carControllup");
                }
                if (RanAnimNumUP == 2)
                {
                    Charactor.Play("j2");
                    Charactor2.Play("BugsJumpHigh");
                    CarControll.Play("carControllup");
                }
                if (RanAnimNumUP == 3)
                {
                    Charactor.Play("j3");
                    Charactor2.Play("BugsJumpHigh");
                    CarControll.Play("carControllup");
                }
                if (RanAnimNumUP == 4)
                {
                    Charactor.Play("j4");
                    Charactor2.Play("BugsJumpHigh");
                    CarControll.Play("carControllup");
                }
                if (RanAnimNumUP == 5)
                {
                    Charactor.Play("j5");
                    Charactor2.Play("BugsJumpHigh");
                    CarControll.Play("carControllup");
                }
                if (RanAnimNumUP == 6)
                {
                    Charactor.Play("j6");
                    Charactor2.Play("BugsJumpHigh");
                    CarControll.Play("carControllup");
                }
            }
            if(Distance.y < 0)
            {
                // This gives 1 to 4. Values 1 and 2 both play d2, and 3 and 4 both play d4, so
                // each state comes up half the time. Charactor2 is not played on this branch.
                RanAnimNumDP = Random.RandomRange(1,5);
                if (RanAnimNumDP == 1)
                {
                    Charactor.Play("d2");
                    CarControll.Play("carControllDw");
                }
                if (RanAnimNumDP == 2)
                {
                    Charactor.Play("d2");
                    CarControll.Play("carControllDw");
                }
                if (RanAnimNumDP == 3)
                {
                    Charactor.Play("d4");
                    CarControll.Play("carControllDw");
                }
                if(RanAnimNumDP == 4)
                {
                    Charactor.Play("d4");
                    CarControll.Play("carControllDw");
                }
            }
        }
    }
    /// <summary>
    /// Same as a leftward swipe: z goes up by 1.4 and Swipe R plays, with no touch checks.
    /// </summary>
    public void Left()
    {
        ModifiedPos.x = PlayerPos.position.x;
        ModifiedPos.z = ModifiedPos.z + 1.4f;
        Charactor.Play("Swipe R");
        PlayerPos.position = ModifiedPos;
    }
    /// <summary>
    /// Same as a rightward swipe: z goes down by 1.4 and Swipe L plays.
    /// </summary>
    public void Right()
    {
        ModifiedPos.x = PlayerPos.position.x;
        ModifiedPos.z = ModifiedPos.z - 1.4f;
        PlayerPos.position = ModifiedPos;
        Charactor.Play("Swipe L");
    }
    /// <summary>
    /// Same random jump as an upward swipe, without the distance and time checks.
    /// </summary>
    public void Up()
    {
        RanAnimNumUP = Random.RandomRange(1, 7);
        if (RanAnimNumUP == 1)
        {
            Charactor.Play("j1");
            Charactor2.Play("BugsJumpHigh");
            CarControll.Play("carControllup");
        }
        if (RanAnimNumUP == 2)
        {
            Charactor.Play("j2");
            Charactor2.Play("BugsJumpHigh");
            CarControll.Play("carControllup");
        }
        if (RanAnimNumUP == 3)
        {
            Charactor.Play("j3");
            Charactor2.Play("BugsJumpHigh");
            CarControll.Play("carControllup");
        }
        if (RanAnimNumUP == 4)
        {
            Charactor.Play("j4");
            Charactor2.Play("BugsJumpHigh");
            CarControll.Play("carControllup");
        }
        if (RanAnimNumUP == 5)
        {
            Charactor.Play("j5");
            Charactor2.Play("BugsJumpHigh");
            CarControll.Play("carControllup");
        }
        if (RanAnimNumUP == 6)
        {
            Charactor.Play("j6");
            Charactor2.Play("BugsJumpHigh");
            CarControll.Play("carControllup");
        }
    }
    /// <summary>
    /// Same random pick as a downward swipe.
    /// </summary>
    public void Down()
    {
        RanAnimNumDP = Random.RandomRange(1, 5);
        if (RanAnimNumDP == 1)
        {
            Charactor.Play("d2");
            CarControll.Play("carControllDw");
        }
        if (RanAnimNumDP == 2)
        {
            Charactor.Play("d2");
            CarControll.Play("carControllDw");
        }
        if (RanAnimNumDP == 3)
        {
            Charactor.Play("d4");
            CarControll.Play("carControllDw");
        }
        if (RanAnimNumDP == 4)
        {
            Charactor.Play("d4");
            CarControll.Play("carControllDw");
        }
    }
}
