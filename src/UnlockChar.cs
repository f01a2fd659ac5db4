/*
 * Runs a character shop screen where a token balance buys character unlocks and exactly one chosen
 * character's model, selection marker and sixteen-object wall set are shown. Start reads the saved
 * selection flags, three purchase flags and the token balance through ES2.Load. From then on
 * Update redraws the whole screen every frame from those fields, in three passes: locked state,
 * then unlocked state, then the selection blocks in a fixed order. The public methods change the
 * fields and save them at once with ES2.Save, and the next Update shows the result. Selection is
 * kept as five separate 0/1 ints rather than one index, so every select method writes all five
 * keys.
 */
using UnityEngine;
using UnityEngine.UI;

public class UnlockChar : MonoBehaviour
{

    /// <summary>
    /// Update rewrites this label from PlayerToken every frame, so a purchase shows the new balance
    /// on the next frame without any explicit refresh.
    /// </summary>
    [SerializeField] Text PlayerTokenText;
    /// <summary>
    /// The value set in the inspector is replaced in Start by the value saved under "PT". Each
    /// successful unlock lowers it by that character's price and saves it back under "PT" at once.
    /// </summary>
    public int PlayerToken;

    /// <summary>
    /// These are selection flags, one per character, where the value 1 means selected. Update
    /// compares each one only against 1, so 0 or any other value counts as not selected. The select
    /// methods and ClearAll always leave exactly one of the five at 1.
    /// </summary>
    public int BugsInt;
    public int DaffyInt;
    public int LolaInt;
    public int TazInt;
    public int TweetyInt;

         bool IfStartPressed;


    /// <summary>
    /// Selection markers. The locked-state pass in Update hides a marker while its character's
    /// purchase flag is false. A selection block that runs later in the same Update can show it
    /// again.
    /// </summary>
    [SerializeField] Image BugsSel;
    [SerializeField] Image DaffySel;
    [SerializeField] Image LolaSel;
    [SerializeField] Image TazSel;
    [SerializeField] Image TweetySel;

    /// <summary>
    /// Each of these is shown only by the unlocked-state pass in Update, when its character's
    /// purchase flag is true. The locked-state pass hides it otherwise.
    /// </summary>
    [SerializeField] GameObject BugS;
    [SerializeField] GameObject DaffyS;
    [SerializeField] GameObject LolaS;
    [SerializeField] GameObject TazS;
    [SerializeField] GameObject TweetyS;


    /// <summary>
    /// Buy buttons. The locked-state pass shows a button while its character's purchase flag is
    /// false, and the unlocked-state pass hides it once the flag is true.
    /// </summary>
    [SerializeField] Image BugsBuy;
    [SerializeField] Image DaffyBuy;
    [SerializeField] Image TazBuy;
    [SerializeField] Image LolaBuy;
    [SerializeField] Image TweetyBuy;



    /// <summary>
    /// Purchase flags. Start restores purbugs, purtaz and purtweety from "pb", "pta" and "ptw".
    /// purdaffy and purlola begin each run as false, and only ClearAll writes them, under "pd" and
    /// "pl".
    /// </summary>
    bool purbugs;
    bool purdaffy;
    bool purlola;
    bool purtaz;
    bool purtweety;


    /// <summary>
    /// UnlockBugsFun and UnlockTweetyFun activate this object when the balance is below the price.
    /// No method in this class deactivates it again.
    /// </summary>
    [SerializeField] GameObject DontHavePlayerToken;

    /// <summary>
    /// CountryButton and CountryMenuBack toggle this panel. PlayersButton and BackToShopButton
    /// toggle ShopMenu.
    /// </summary>
    [SerializeField] GameObject CountryMenu;
    [SerializeField] GameObject ShopMenu;


    /// <summary>
    /// Character models. Each selection block in Update activates one of them and deactivates the
    /// other four.
    /// </summary>
    [SerializeField] GameObject BugsChar;
    [SerializeField] GameObject DaffyChar;
    [SerializeField] GameObject LolaChar;
    [SerializeField] GameObject TazChar;
    [SerializeField] GameObject TweetyChar;

    /// <summary>
    /// Every selection block in Update touches indices 0 to 15 of all five arrays. So each array
    /// needs at least 16 entries, or Update throws IndexOutOfRangeException on the first frame
    /// where any selection block runs.
    /// </summary>
    [SerializeField] GameObject[] BugsWall;
    [SerializeField] GameObject[] DaffyWall;
    [SerializeField] GameObject[] LolaWall;
    [SerializeField] GameObject[] TazWall;
    [SerializeField] GameObject[] TweetyWall;

    bool loaded;
    // Start is called before the first frame update
    void Start()
    {
        LolaInt = 1;

        // These read the five selection flags written by the select methods and ClearAll. The
        // value read under "lola" replaces the 1 assigned just above.
        BugsInt = ES2.Load<int>("bugs");
        DaffyInt = ES2.Load<int>("daffy");
        LolaInt = ES2.Load<int>("lola");
        TazInt = ES2.Load<int>("taz");
        TweetyInt = ES2.Load<int>("tweety");

        // These restore three purchase flags and the balance that the unlock methods saved. No
        // purchase flag has to be loaded before the balance; each is an independent key.
        purbugs = ES2.Load<bool>("pb");
        purtaz = ES2.Load<bool>("pta");
        purtweety = ES2.Load<bool>("ptw");
        PlayerToken = ES2.Load<int>("PT");
    }

    // Update is called once per frame
    void Update()
    {
        // The label is redrawn every frame, so it always matches PlayerToken after any method
        // call.
        PlayerTokenText.text = PlayerToken.ToString();


        // This unconditional hide is undone later in the same frame when purbugs is true, because
        // the unlocked-state pass turns BugS back on. The final state therefore still follows
        // purbugs alone.
        BugS.gameObject.SetActive(false);

        // Locked-state pass: for each character whose purchase flag is false, hide its unlocked
        // object and its marker. For Bugs, Taz, Tweety and Lola it also shows the buy button. This
        // pass runs before the selection blocks, so a selected character's marker can still end
        // the frame visible.
        if (purbugs == false)
        {
            BugS.gameObject.SetActive(false);
            BugsSel.gameObject.SetActive(false);
            BugsBuy.gameObject.SetActive(true);
        }

        // purdaffy is never loaded, so during a normal run this branch runs every frame until
        // something sets the flag.
        if (purdaffy == false)
        {
            DaffyS.gameObject.SetActive(false);
            DaffySel.gameObject.SetActive(false);
        }

        // purtaz comes from "pta" in Start and is set by UnlockTazFun. Until then, Taz's marker
        // and unlocked object are hidden here each frame.
        if (purtaz == false)
        {
            TazS.gameObject.SetActive(false);
            TazSel.gameObject.SetActive(false);
            TazBuy.gameObject.SetActive(true);
        }

        // purtweety is set by UnlockTweetyFun and restored from "ptw". While it is false, the
        // Tweety buy button stays visible.
        if (purtweety == false)
        {
            TweetyS.gameObject.SetActive(false);
            TweetySel.gameObject.SetActive(false);
            TweetyBuy.gameObject.SetActive(true);
        }

        // purlola starts false each run. So this branch hides LolaSel and shows LolaBuy on every
        // frame, before the Lola selection block below gets its turn.
        if (purlola == false)
        {
            LolaS.gameObject.SetActive(false);
            LolaSel.gameObject.SetActive(false);
            LolaBuy.gameObject.SetActive(true);
        }










        // Runs after the locked-state pass, so an unlocked character ends the frame with its
        // unlocked-state object shown and its buy button hidden.
        if (purbugs == true)
        {
            BugS.gameObject.SetActive(true);
            BugsBuy.gameObject.SetActive(false);
        }

        // This branch only turns on DaffyS. It leaves DaffySel and DaffyBuy to the other passes.
        if (purdaffy == true)
        {
            DaffyS.gameObject.SetActive(true);
        }

        if (purtaz == true)
        {
            TazS.gameObject.SetActive(true);
            TazBuy.gameObject.SetActive(false);
        }

        if (purtweety == true)
        {
            TweetyS.gameObject.SetActive(true);
            TweetyBuy.gameObject.SetActive(false);
        }

        // Like the Daffy branch, this turns on only LolaS. The Lola selection block is what hides
        // LolaBuy.
        if (purlola == true)
        {
            LolaS.gameObject.SetActive(true);
        }






        if (IfStartPressed == true)
        {
            IfStartPressed = true;

            



        }







        // Selection blocks: the block whose flag is 1 shows that character's model, marker and
        // wall set and hides the other four of each. They run in the order Bugs, Daffy, Lola, Taz,
        // Tweety, so if several flags were saved as 1, the last matching block decides what shows.
        // If none is 1, no block runs and models and walls keep their previous active state.
        if (BugsInt == 1)
        {
            BugsChar.gameObject.SetActive(true);
            DaffyChar.gameObject.SetActive(false);
            LolaChar.gameObject.SetActive(false);
            TazChar.gameObject.SetActive(false);
            TweetyChar.gameObject.SetActive(false);
            BugsSel.gameObject.SetActive(true);
            DaffySel.gameObject.SetActive(false);
            LolaSel.gameObject.SetActive(false);
            TazSel.gameObject.SetActive(false);
            TweetySel.gameObject.SetActive(false);

            // Indices 0 to 15 are written one by one. A BugsWall array shorter than 16 entries
            // throws here on the first frame BugsInt is 1.
            BugsWall[0].gameObject.SetActive(true);
            BugsWall[1].gameObject.SetActive(true);
            BugsWall[2].gameObject.SetActive(true);
            BugsWall[3].gameObject.SetActive(true);
            BugsWall[4].gameObject.SetActive(true);
            BugsWall[5].gameObject.SetActive(true);
            BugsWall[6].gameObject.SetActive(true);
            BugsWall[7].gameObject.SetActive(true);
            BugsWall[8].gameObject.SetActive(true);
            BugsWall[9].gameObject.SetActive(true);
            BugsWall[10].gameObject.SetActive(true);
            BugsWall[11].gameObject.SetActive(true);
            BugsWall[12].gameObject.SetActive(true);
            BugsWall[13].gameObject.SetActive(true);
            BugsWall[14].gameObject.SetActive(true);
            BugsWall[15].gameObject.SetActive(true);

            // The other four wall sets are hidden in full, so walls from a previously selected
            // character disappear in the same frame the selection changes.
            DaffyWall[0].gameObject.SetActive(false);
            DaffyWall[1].gameObject.SetActive(false);
            DaffyWall[2].gameObject.SetActive(false);
            DaffyWall[3].gameObject.SetActive(false);
            DaffyWall[4].gameObject.SetActive(false);
            DaffyWall[5].gameObject.SetActive(false);
            DaffyWall[6].gameObject.SetActive(false);
            DaffyWall[7].gameObject.SetActive(false);
            DaffyWall[8].gameObject.SetActive(false);
            DaffyWall[9].gameObject.SetActive(false);
            DaffyWall[10].gameObject.SetActive(false);
            DaffyWall[11].gameObject.SetActive(false);
            DaffyWall[12].gameObject.SetActive(false);
            DaffyWall[13].gameObject.SetActive(false);
            DaffyWall[14].gameObject.SetActive(false);
            DaffyWall[15].gameObject.SetActive(false);

            LolaWall[0].gameObject.SetActive(false);
            LolaWall[1].gameObject.SetActive(false);
            LolaWall[2].gameObject.SetActive(false);
            LolaWall[3].gameObject.SetActive(false);
            LolaWall[4].gameObject.SetActive(false);
            LolaWall[5].gameObject.SetActive(false);
            LolaWall[6].gameObject.SetActive(false);
            LolaWall[7].gameObject.SetActive(false);
            LolaWall[8].gameObject.SetActive(false);
            LolaWall[9].gameObject.SetActive(false);
            LolaWall[10].gameObject.SetActive(false);
            LolaWall[11].gameObject.SetActive(false);
            LolaWall[12].gameObject.SetActive(false);
            LolaWall[13].gameObject.SetActive(false);
            LolaWall[14].gameObject.SetActive(false);
            LolaWall[15].gameObject.SetActive(false);

            TazWall[0].gameObject.SetActive(false);
            TazWall[1].gameObject.SetActive(false);
            TazWall[2].gameObject.SetActive(false);
            TazWall[3].gameObject.SetActive(false);
            TazWall[4].gameObject.SetActive(false);
            TazWall[5].gameObject.SetActive(false);
            TazWall[6].gameObject.SetActive(false);
            TazWall[7].gameObject.SetActive(false);
            TazWall[8].gameObject.SetActive(false);
            TazWall[9].gameObject.SetActive(false);
            TazWall[10].gameObject.SetActive(false);
            TazWall[11].gameObject.SetActive(false);
            TazWall[12].gameObject.SetActive(false);
            TazWall[13].gameObject.SetActive(false);
            TazWall[14].gameObject.SetActive(false);
            TazWall[15].gameObject.SetActive(false);

            TweetyWall[0].gameObject.SetActive(false);
            TweetyWall[1].gameObject.SetActive(false);
            TweetyWall[2].gameObject.SetActive(false);
            TweetyWall[3].gameObject.SetActive(false);
            TweetyWall[4].gameObject.SetActive(false);
            TweetyWall[5].gameObject.SetActive(false);
            TweetyWall[6].gameObject.SetActive(false);
            TweetyWall[7].gameObject.SetActive(false);
            TweetyWall[8].gameObject.SetActive(false);
            TweetyWall[9].gameObject.SetActive(false);
            TweetyWall[10].gameObject.SetActive(false);
            TweetyWall[11].gameObject.SetActive(false);
            TweetyWall[12].gameObject.SetActive(false);
            TweetyWall[13].gameObject.SetActive(false);
            TweetyWall[14].gameObject.SetActive(false);
            TweetyWall[15].gameObject.SetActive(false);
        }   


        // This is the same pattern for DaffyInt. Because it runs after the Bugs block, it would
        // override that block if both flags were 1.
        if (DaffyInt == 1)
        {
            DaffyChar.gameObject.SetActive(true);
            BugsChar.gameObject.SetActive(false);
            LolaChar.gameObject.SetActive(false);
            TazChar.gameObject.SetActive(false);
            TweetyChar.gameObject.SetActive(false);
            BugsSel.gameObject.SetActive(false);
            DaffySel.gameObject.SetActive(true);
            LolaSel.gameObject.SetActive(false);
            TazSel.gameObject.SetActive(false);
            TweetySel.gameObject.SetActive(false);
            
            // Daffy's walls are shown and all other sets hidden, again over indices 0 to 15 of
            // each array.
            DaffyWall[0].gameObject.SetActive(true);
            DaffyWall[1].gameObject.SetActive(true);
            DaffyWall[2].gameObject.SetActive(true);
            DaffyWall[3].gameObject.SetActive(true);
            DaffyWall[4].gameObject.SetActive(true);
            DaffyWall[5].gameObject.SetActive(true);
            DaffyWall[6].gameObject.SetActive(true);
            DaffyWall[7].gameObject.SetActive(true);
            DaffyWall[8].gameObject.SetActive(true);
            DaffyWall[9].gameObject.SetActive(true);
            DaffyWall[10].gameObject.SetActive(true);
            DaffyWall[11].gameObject.SetActive(true);
            DaffyWall[12].gameObject.SetActive(true);
            DaffyWall[13].gameObject.SetActive(true);
            DaffyWall[14].gameObject.SetActive(true);
            DaffyWall[15].gameObject.SetActive(true);

            BugsWall[0].gameObject.SetActive(false);
            BugsWall[1].gameObject.SetActive(false);
            BugsWall[2].gameObject.SetActive(false);
            BugsWall[3].gameObject.SetActive(false);
            BugsWall[4].gameObject.SetActive(false);
            BugsWall[5].gameObject.SetActive(false);
            BugsWall[6].gameObject.SetActive(false);
            BugsWall[7].gameObject.SetActive(false);
            BugsWall[8].gameObject.SetActive(false);
            BugsWall[9].gameObject.SetActive(false);
            BugsWall[10].gameObject.SetActive(false);
            BugsWall[11].gameObject.SetActive(false);
            BugsWall[12].gameObject.SetActive(false);
            BugsWall[13].gameObject.SetActive(false);
            BugsWall[14].gameObject.SetActive(false);
            BugsWall[15].gameObject.SetActive(false);

            LolaWall[0].gameObject.SetActive(false);
            LolaWall[1].gameObject.SetActive(false);
            LolaWall[2].gameObject.SetActive(false);
            LolaWall[3].gameObject.SetActive(false);
            LolaWall[4].gameObject.SetActive(false);
            LolaWall[5].gameObject.SetActive(false);
            LolaWall[6].gameObject.SetActive(false);
            LolaWall[7].gameObject.SetActive(false);
            LolaWall[8].gameObject.SetActive(false);
            LolaWall[9].gameObject.SetActive(false);
            LolaWall[10].gameObject.SetActive(false);
            LolaWall[11].gameObject.SetActive(false);
            LolaWall[12].gameObject.SetActive(false);
            LolaWall[13].gameObject.SetActive(false);
            LolaWall[14].gameObject.SetActive(false);
            LolaWall[15].gameObject.SetActive(false);

            TazWall[0].gameObject.SetActive(false);
            TazWall[1].gameObject.SetActive(false);
            TazWall[2].gameObject.SetActive(false);
            TazWall[3].gameObject.SetActive(false);
            TazWall[4].gameObject.SetActive(false);
            TazWall[5].gameObject.SetActive(false);
            TazWall[6].gameObject.SetActive(false);
            TazWall[7].gameObject.SetActive(false);
            TazWall[8].gameObject.SetActive(false);
            TazWall[9].gameObject.SetActive(false);
            TazWall[10].gameObject.SetActive(false);
            TazWall[11].gameObject.SetActive(false);
            TazWall[12].gameObject.SetActive(false);
            TazWall[13].gameObject.SetActive(false);
            TazWall[14].gameObject.SetActive(false);
            TazWall[15].gameObject.SetActive(false);

            TweetyWall[0].gameObject.SetActive(false);
            TweetyWall[1].gameObject.SetActive(false);
            TweetyWall[2].gameObject.SetActive(false);
            TweetyWall[3].gameObject.SetActive(false);
            TweetyWall[4].gameObject.SetActive(false);
            TweetyWall[5].gameObject.SetActive(false);
            TweetyWall[6].gameObject.SetActive(false);
            TweetyWall[7].gameObject.SetActive(false);
            TweetyWall[8].gameObject.SetActive(false);
            TweetyWall[9].gameObject.SetActive(false);
            TweetyWall[10].gameObject.SetActive(false);
            TweetyWall[11].gameObject.SetActive(false);
            TweetyWall[12].gameObject.SetActive(false);
            TweetyWall[13].gameObject.SetActive(false);
            TweetyWall[14].gameObject.SetActive(false);
            TweetyWall[15].gameObject.SetActive(false);
        }


        // Trace with LolaInt = 1 and purlola false: the locked-state pass hides LolaSel and shows
        // LolaBuy. This block then shows LolaSel and hides LolaBuy, so the default Lola selection
        // ends each frame with its marker on and no buy button.
        if (LolaInt == 1)
        {
            // Lola is the only character whose selection block hides its own buy button. The other
            // characters rely on their purchase flag for that.
            LolaBuy.gameObject.SetActive(false);
            DaffyChar.gameObject.SetActive(false);
            BugsChar.gameObject.SetActive(false);
            LolaChar.gameObject.SetActive(true);
            TazChar.gameObject.SetActive(false);
            TweetyChar.gameObject.SetActive(false);
            BugsSel.gameObject.SetActive(false);
            DaffySel.gameObject.SetActive(false);
            LolaSel.gameObject.SetActive(true);
            TazSel.gameObject.SetActive(false);
            TweetySel.gameObject.SetActive(false);

            DaffyWall[0].gameObject.SetActive(false);
            DaffyWall[1].gameObject.SetActive(false);
            DaffyWall[2].gameObject.SetActive(false);
            DaffyWall[3].gameObject.SetActive(false);
            DaffyWall[4].gameObject.SetActive(false);

            DaffyWall[5].gameObject.SetActive(false);
            DaffyWall[6].gameObject.SetActive(false);
            DaffyWall[7].gameObject.SetActive(false);
            DaffyWall[8].gameObject.SetActive(false);
            DaffyWall[9].gameObject.SetActive(false);
            DaffyWall[10].gameObject.SetActive(false);
            DaffyWall[11].gameObject.SetActive(false);
            DaffyWall[12].gameObject.SetActive(false);
            DaffyWall[13].gameObject.SetActive(false);
            DaffyWall[14].gameObject.SetActive(false);
            DaffyWall[15].gameObject.SetActive(false);

            BugsWall[0].gameObject.SetActive(false);
            BugsWall[1].gameObject.SetActive(false);
            BugsWall[2].gameObject.SetActive(false);
            BugsWall[3].gameObject.SetActive(false);
            BugsWall[4].gameObject.SetActive(false);
            BugsWall[5].gameObject.SetActive(false);
            BugsWall[6].gameObject.SetActive(false);
            BugsWall[7].gameObject.SetActive(false);
            BugsWall[8].gameObject.SetActive(false);
            BugsWall[9].gameObject.SetActive(false);
            BugsWall[10].gameObject.SetActive(false);
            BugsWall[11].gameObject.SetActive(false);
            BugsWall[12].gameObject.SetActive(false);
            BugsWall[13].gameObject.SetActive(false);
            BugsWall[14].gameObject.SetActive(false);
            BugsWall[15].gameObject.SetActive(false);

            // Lola's sixteen walls are turned on while every other set is turned off.
            LolaWall[0].gameObject.SetActive(true);
            LolaWall[1].gameObject.SetActive(true);
            LolaWall[2].gameObject.SetActive(true);
            LolaWall[3].gameObject.SetActive(true);
            LolaWall[4].gameObject.SetActive(true);
            LolaWall[5].gameObject.SetActive(true);
            LolaWall[6].gameObject.SetActive(true);
            LolaWall[7].gameObject.SetActive(true);
            LolaWall[8].gameObject.SetActive(true);
            LolaWall[9].gameObject.SetActive(true);
            LolaWall[10].gameObject.SetActive(true);
            LolaWall[11].gameObject.SetActive(true);
            LolaWall[12].gameObject.SetActive(true);
            LolaWall[13].gameObject.SetActive(true);
            LolaWall[14].gameObject.SetActive(true);
            LolaWall[15].gameObject.SetActive(true);

            TazWall[0].gameObject.SetActive(false);
            TazWall[1].gameObject.SetActive(false);
            TazWall[2].gameObject.SetActive(false);
            TazWall[3].gameObject.SetActive(false);
            TazWall[4].gameObject.SetActive(false);
            TazWall[5].gameObject.SetActive(false);
            TazWall[6].gameObject.SetActive(false);
            TazWall[7].gameObject.SetActive(false);
            TazWall[8].gameObject.SetActive(false);
            TazWall[9].gameObject.SetActive(false);
            TazWall[10].gameObject.SetActive(false);
            TazWall[11].gameObject.SetActive(false);
            TazWall[12].gameObject.SetActive(false);
            TazWall[13].gameObject.SetActive(false);
            TazWall[14].gameObject.SetActive(false);
            TazWall[15].gameObject.SetActive(false);

            TweetyWall[0].gameObject.SetActive(false);
            TweetyWall[1].gameObject.SetActive(false);
            TweetyWall[2].gameObject.SetActive(false);
            TweetyWall[3].gameObject.SetActive(false);
            TweetyWall[4].gameObject.SetActive(false);
            TweetyWall[5].gameObject.SetActive(false);
            TweetyWall[6].gameObject.SetActive(false);
            TweetyWall[7].gameObject.SetActive(false);
            TweetyWall[8].gameObject.SetActive(false);
            TweetyWall[9].gameObject.SetActive(false);
            TweetyWall[10].gameObject.SetActive(false);
            TweetyWall[11].gameObject.SetActive(false);
            TweetyWall[12].gameObject.SetActive(false);
            TweetyWall[13].gameObject.SetActive(false);
            TweetyWall[14].gameObject.SetActive(false);
            TweetyWall[15].gameObject.SetActive(false);
        }

        // This is the Taz selection block. It runs after the Lola block, so TazInt = 1 overrides
        // Lola's model and walls if both flags were 1.
        if (TazInt == 1)
        {
            DaffyChar.gameObject.SetActive(false);
            BugsChar.gameObject.SetActive(false);
            LolaChar.gameObject.SetActive(false);
            TazChar.gameObject.SetActive(true);
            TweetyChar.gameObject.SetActive(false);
            BugsSel.gameObject.SetActive(false);
            DaffySel.gameObject.SetActive(false);
            LolaSel.gameObject.SetActive(false);
            TazSel.gameObject.SetActive(true);
            TweetySel.gameObject.SetActive(false);

            DaffyWall[0].gameObject.SetActive(false);
            DaffyWall[1].gameObject.SetActive(false);
            DaffyWall[2].gameObject.SetActive(false);
            DaffyWall[3].gameObject.SetActive(false);
            DaffyWall[4].gameObject.SetActive(false);

            DaffyWall[5].gameObject.SetActive(false);
            DaffyWall[6].gameObject.SetActive(false);
            DaffyWall[7].gameObject.SetActive(false);
            DaffyWall[8].gameObject.SetActive(false);
            DaffyWall[9].gameObject.SetActive(false);
            DaffyWall[10].gameObject.SetActive(false);
            DaffyWall[11].gameObject.SetActive(false);
            DaffyWall[12].gameObject.SetActive(false);
            DaffyWall[13].gameObject.SetActive(false);
            DaffyWall[14].gameObject.SetActive(false);
            DaffyWall[15].gameObject.SetActive(false);

            BugsWall[0].gameObject.SetActive(false);
            BugsWall[1].gameObject.SetActive(false);
            BugsWall[2].gameObject.SetActive(false);
            BugsWall[3].gameObject.SetActive(false);
            BugsWall[4].gameObject.SetActive(false);
            BugsWall[5].gameObject.SetActive(false);
            BugsWall[6].gameObject.SetActive(false);
            BugsWall[7].gameObject.SetActive(false);
            BugsWall[8].gameObject.SetActive(false);
            BugsWall[9].gameObject.SetActive(false);
            BugsWall[10].gameObject.SetActive(false);
            BugsWall[11].gameObject.SetActive(false);
            BugsWall[12].gameObject.SetActive(false);
            BugsWall[13].gameObject.SetActive(false);
            BugsWall[14].gameObject.SetActive(false);
            BugsWall[15].gameObject.SetActive(false);

            LolaWall[0].gameObject.SetActive(false);
            LolaWall[1].gameObject.SetActive(false);
            LolaWall[2].gameObject.SetActive(false);
            LolaWall[3].gameObject.SetActive(false);
            LolaWall[4].gameObject.SetActive(false);
            LolaWall[5].gameObject.SetActive(false);
            LolaWall[6].gameObject.SetActive(false);
            LolaWall[7].gameObject.SetActive(false);
            LolaWall[8].gameObject.SetActive(false);
            LolaWall[9].gameObject.SetActive(false);
            LolaWall[10].gameObject.SetActive(false);
            LolaWall[11].gameObject.SetActive(false);
            LolaWall[12].gameObject.SetActive(false);
            LolaWall[13].gameObject.SetActive(false);
            LolaWall[14].gameObject.SetActive(false);
            LolaWall[15].gameObject.SetActive(false);

            // Taz's walls 0 to 15 are shown. The other four arrays are cleared in this block.
            TazWall[0].gameObject.SetActive(true);
            TazWall[1].gameObject.SetActive(true);
            TazWall[2].gameObject.SetActive(true);
            TazWall[3].gameObject.SetActive(true);
            TazWall[4].gameObject.SetActive(true);
            TazWall[5].gameObject.SetActive(true);
            TazWall[6].gameObject.SetActive(true);
            TazWall[7].gameObject.SetActive(true);
            TazWall[8].gameObject.SetActive(true);
            TazWall[9].gameObject.SetActive(true);
            TazWall[10].gameObject.SetActive(true);
            TazWall[11].gameObject.SetActive(true);
            TazWall[12].gameObject.SetActive(true);
            TazWall[13].gameObject.SetActive(true);
            TazWall[14].gameObject.SetActive(true);
            TazWall[15].gameObject.SetActive(true);

            TweetyWall[0].gameObject.SetActive(false);
            TweetyWall[1].gameObject.SetActive(false);
            TweetyWall[2].gameObject.SetActive(false);
            TweetyWall[3].gameObject.SetActive(false);
            TweetyWall[4].gameObject.SetActive(false);
            TweetyWall[5].gameObject.SetActive(false);
            TweetyWall[6].gameObject.SetActive(false);
            TweetyWall[7].gameObject.SetActive(false);
            TweetyWall[8].gameObject.SetActive(false);
            TweetyWall[9].gameObject.SetActive(false);
            TweetyWall[10].gameObject.SetActive(false);
            TweetyWall[11].gameObject.SetActive(false);
            TweetyWall[12].gameObject.SetActive(false);
            TweetyWall[13].gameObject.SetActive(false);
            TweetyWall[14].gameObject.SetActive(false);
            TweetyWall[15].gameObject.SetActive(false);
        }


        // This block runs last, so when TweetyInt is 1 its model, marker and walls win over any
        // earlier block in the same frame.
        if (TweetyInt == 1)
        {
            DaffyChar.gameObject.SetActive(false);
            BugsChar.gameObject.SetActive(false);
            LolaChar.gameObject.SetActive(false);
            TazChar.gameObject.SetActive(false);
            TweetyChar.gameObject.SetActive(true);
            BugsSel.gameObject.SetActive(false);
            DaffySel.gameObject.SetActive(false);
            LolaSel.gameObject.SetActive(false);
            TazSel.gameObject.SetActive(false);
            TweetySel.gameObject.SetActive(true);

            DaffyWall[0].gameObject.SetActive(false);
            DaffyWall[1].gameObject.SetActive(false);
            DaffyWall[2].gameObject.SetActive(false);
            DaffyWall[3].gameObject.SetActive(false);
            DaffyWall[4].gameObject.SetActive(false);

            DaffyWall[5].gameObject.SetActive(false);
            DaffyWall[6].gameObject.SetActive(false);
            DaffyWall[7].gameObject.SetActive(false);
            DaffyWall[8].gameObject.SetActive(false);
            DaffyWall[9].gameObject.SetActive(false);
            DaffyWall[10].gameObject.SetActive(false);
            DaffyWall[11].gameObject.SetActive(false);
            DaffyWall[12].gameObject.SetActive(false);
            DaffyWall[13].gameObject.SetActive(false);
            DaffyWall[14].gameObject.SetActive(false);
            DaffyWall[15].gameObject.SetActive(false);

            BugsWall[0].gameObject.SetActive(false);
            BugsWall[1].gameObject.SetActive(false);
            BugsWall[2].gameObject.SetActive(false);
            BugsWall[3].gameObject.SetActive(false);
            BugsWall[4].gameObject.SetActive(false);
            BugsWall[5].gameObject.SetActive(false);
            BugsWall[6].gameObject.SetActive(false);
            BugsWall[7].gameObject.SetActive(false);
            BugsWall[8].gameObject.SetActive(false);
            BugsWall[9].gameObject.SetActive(false);
            BugsWall[10].gameObject.SetActive(false);
            BugsWall[11].gameObject.SetActive(false);
            BugsWall[12].gameObject.SetActive(false);
            BugsWall[13].gameObject.SetActive(false);
            BugsWall[14].gameObject.SetActive(false);
            BugsWall[15].gameObject.SetActive(false);

            LolaWall[0].gameObject.SetActive(false);
            LolaWall[1].gameObject.SetActive(false);
            LolaWall[2].gameObject.SetActive(false);
            LolaWall[3].gameObject.SetActive(false);
            LolaWall[4].gameObject.SetActive(false);
            LolaWall[5].gameObject.SetActive(false);
            LolaWall[6].gameObject.SetActive(false);
            LolaWall[7].gameObject.SetActive(false);
            LolaWall[8].gameObject.SetActive(false);
            LolaWall[9].gameObject.SetActive(false);
            LolaWall[10].gameObject.SetActive(false);
            LolaWall[11].gameObject.SetActive(false);
            LolaWall[12].gameObject.SetActive(false);
            LolaWall[13].gameObject.SetActive(false);
            LolaWall[14].gameObject.SetActive(false);
            LolaWall[15].gameObject.SetActive(false);

            TazWall[0].gameObject.SetActive(false);
            TazWall[1].gameObject.SetActive(false);
            TazWall[2].gameObject.SetActive(false);
            TazWall[3].gameObject.SetActive(false);
            TazWall[4].gameObject.SetActive(false);
            TazWall[5].gameObject.SetActive(false);
            TazWall[6].gameObject.SetActive(false);
            TazWall[7].gameObject.SetActive(false);
            TazWall[8].gameObject.SetActive(false);
            TazWall[9].gameObject.SetActive(false);
            TazWall[10].gameObject.SetActive(false);
            TazWall[11].gameObject.SetActive(false);
            TazWall[12].gameObject.SetActive(false);
            TazWall[13].gameObject.SetActive(false);
            TazWall[14].gameObject.SetActive(false);
            TazWall[15].gameObject.SetActive(false);

            // Tweety's wall set is shown, completing the rule that exactly the selected
            // character's sixteen walls are active.
            TweetyWall[0].gameObject.SetActive(true);
            TweetyWall[1].gameObject.SetActive(true);
            TweetyWall[2].gameObject.SetActive(true);
            TweetyWall[3].gameObject.SetActive(true);
            TweetyWall[4].gameObject.SetActive(true);
            TweetyWall[5].gameObject.SetActive(true);
            TweetyWall[6].gameObject.SetActive(true);
            TweetyWall[7].gameObject.SetActive(true);
            TweetyWall[8].gameObject.SetActive(true);
            TweetyWall[9].gameObject.SetActive(true);
            TweetyWall[10].gameObject.SetActive(true);
            TweetyWall[11].gameObject.SetActive(true);
            TweetyWall[12].gameObject.SetActive(true);
            TweetyWall[13].gameObject.SetActive(true);
            TweetyWall[14].gameObject.SetActive(true);
            TweetyWall[15].gameObject.SetActive(true);
        }

    }






    /// <summary>
    /// This buys Bugs once, for 90 tokens. Example: a balance of 100 becomes 10, is saved under
    /// "PT", then purbugs is set and saved under "pb". The next Update hides BugsBuy and shows
    /// BugS. With 89 tokens nothing is deducted and DontHavePlayerToken is shown. If purbugs is
    /// already true, the method does nothing, with no message.
    /// </summary>
    public void UnlockBugsFun() 
    {

        if (purbugs == false)
        {
            if (PlayerToken >= 90)
            {
                // The balance is saved before the flag. If the flag save fails, the tokens are
                // already deducted on disk while the purchase is not recorded.
                PlayerToken = PlayerToken - 90;
                ES2.Save(PlayerToken, "PT");
                purbugs = true;
                ES2.Save(purbugs, "pb");
            }
            else
            {
                DontHavePlayerToken.SetActive(true);
            }
        }
    }




    /// <summary>
    /// This buys Taz for 65 tokens; the &gt;= test lets a balance of exactly 65 buy it and leaves
    /// 0. When the balance is lower, the method returns with no change and shows no message.
    /// </summary>
    public void UnlockTazFun()
    {
        if (purtaz == false)
        {
            if (PlayerToken >= 65)
            {
                PlayerToken = PlayerToken - 65;
                ES2.Save(PlayerToken, "PT");
                purtaz = true;
                ES2.Save(purtaz, "pta");
            }
        }
    }








        /// <summary>
        /// This buys Tweety for 25 tokens. Example: a balance of 30 becomes 5 and is saved under
        /// "PT", and purtweety is saved as true under "ptw". A balance of 24 shows
        /// DontHavePlayerToken instead.
        /// </summary>
        public void UnlockTweetyFun()
    {
        if (purtweety == false)
        {
            if (PlayerToken >= 25)
            {
                PlayerToken = PlayerToken - 25;
                ES2.Save(PlayerToken, "PT");
                purtweety = true;
                ES2.Save(purtweety, "ptw");
            }
            else
            {
                DontHavePlayerToken.SetActive(true);
            }
        }
    }

    /// <summary>
    /// This loads the scene named "shop", which replaces the current scene along with this object.
    /// The balance, purchase flags and selection were already saved when they changed, so they
    /// survive the reload through Start.
    /// </summary>
    public void Back()
    {
        Application.LoadLevel("shop");
       
    }


    /// <summary>
    /// This hides the country panel. CountryButton shows it again.
    /// </summary>
    public void CountryMenuBack()
    {
       CountryMenu.gameObject.SetActive(false);
    }

    /// <summary>
    /// This opens the country panel. It has no effect on ShopMenu or on the character state that
    /// Update draws.
    /// </summary>
    public void CountryButton()
    {
        CountryMenu.gameObject.SetActive(true);
    }


    /// <summary>
    /// This hides the shop panel so the character area behind it can be seen. BackToShopButton
    /// reverses it.
    /// </summary>
    public void PlayersButton()
    {
        ShopMenu.gameObject.SetActive(false);
    }

    /// <summary>
    /// This shows the shop panel again. The selection and purchase state are untouched.
    /// </summary>
    public void BackToShopButton()
    {
        ShopMenu.gameObject.SetActive(true);
    }
        public void ShopBack()
    {

       
    }







    /// <summary>
    /// This sets IfStartPressed. No method in this class resets it to false.
    /// </summary>
    public void StartButton()
    {
        IfStartPressed = true;
    }

    /// <summary>
    /// This restores the five selection flags to their last saved values, and the next Update
    /// redraws the model, marker and walls from them. The select methods save immediately, so after
    /// one of them this reload returns the same values.
    /// </summary>
    public void ResetStartButton()
    {
        BugsInt= ES2.Load<int>("bugs");
        DaffyInt= ES2.Load<int>("daffy");
        LolaInt = ES2.Load<int>("lola");
        TazInt = ES2.Load<int>("taz");
        TweetyInt = ES2.Load<int>("tweety");

    }




    /// <summary>
    /// This selects Bugs. It sets BugsInt to 1 and the other four flags to 0, so the next Update
    /// runs only the Bugs block. It then saves all five keys, so Start and ResetStartButton restore
    /// the same choice. The method does not read purbugs.
    /// </summary>
    public void SeclectBugs()
    {
        BugsInt = 1;
        DaffyInt = 0;
        LolaInt = 0;
        TazInt = 0;
        TweetyInt = 0;
        // The marker is shown at once rather than waiting for Update. If purbugs is false, the
        // locked-state pass hides it and the Bugs block shows it again within the next frame.
        BugsSel.gameObject.SetActive(true);
        ES2.Save(BugsInt, "bugs");
        ES2.Save(DaffyInt, "daffy");
        ES2.Save(LolaInt, "lola");
        ES2.Save(TazInt, "taz");
        ES2.Save(TweetyInt, "tweety");
    }

    /// <summary>
    /// This is the Daffy version of the select pattern. All five keys are written, so the
    /// previously selected character's saved flag is cleared along with the in-memory one.
    /// </summary>
    public void SeclectDaffy()
    {
        DaffyInt = 1;
        BugsInt = 0;
        LolaInt = 0;
        TazInt = 0;
        TweetyInt = 0;
        DaffySel.gameObject.SetActive(true);
        ES2.Save(BugsInt, "bugs");
        ES2.Save(DaffyInt, "daffy");
        ES2.Save(LolaInt, "lola");
        ES2.Save(TazInt, "taz");
        ES2.Save(TweetyInt, "tweety");
    }

    /// <summary>
    /// This selects Lola, the same selection that ClearAll and the initial value in Start default
    /// to.
    /// </summary>
    public void SeclectLola()
    {
        LolaInt = 1;
        BugsInt = 0;
        DaffyInt = 0;
        TazInt = 0;
        TweetyInt = 0;
        LolaSel.gameObject.SetActive(true);

        ES2.Save(BugsInt, "bugs");
        ES2.Save(DaffyInt, "daffy");
        ES2.Save(LolaInt, "lola");
        ES2.Save(TazInt, "taz");
        ES2.Save(TweetyInt, "tweety");
    }

    /// <summary>
    /// This selects Tweety. The assignment order differs from the other select methods, but the
    /// result is the same: only TweetyInt is 1 before the five saves.
    /// </summary>
    public void SeclectTweety()
    {
        LolaInt = 0;
        BugsInt = 0;
        DaffyInt = 0;
        TazInt = 0;
        TweetyInt = 1;
        TweetySel.gameObject.SetActive(true);
        ES2.Save(BugsInt, "bugs");
        ES2.Save(DaffyInt, "daffy");
        ES2.Save(LolaInt, "lola");
        ES2.Save(TazInt, "taz");
        ES2.Save(TweetyInt, "tweety");
    }

    /// <summary>
    /// This selects Taz. Like the other select methods, it does not read purtaz.
    /// </summary>
    public void SeclectTaz()
    {
        LolaInt = 0;
        BugsInt = 0;
        DaffyInt = 0;
        TazInt = 1;
        TweetyInt = 0;
        TazSel.gameObject.SetActive(true);
        ES2.Save(BugsInt, "bugs");
        ES2.Save(DaffyInt, "daffy");
        ES2.Save(LolaInt, "lola");
        ES2.Save(TazInt, "taz");
        ES2.Save(TweetyInt, "tweety");
    }

    /// <summary>
    /// This resets progress. All five purchase flags become false and the selection returns to
    /// Lola, with LolaInt 1 and the others 0. PlayerToken is not changed. On the next Update, buy
    /// buttons show for Bugs, Taz and Tweety, while Lola's model, marker and walls are shown with
    /// LolaBuy hidden by her selection block.
    /// </summary>
    public void ClearAll()
    {
        purbugs = false;
        purdaffy = false;
        purlola = false;
        purtaz = false;
        purtweety = false;

        BugsInt = 0;
        DaffyInt = 0;
        LolaInt = 1;
        TazInt = 0;
        TweetyInt = 0;


        // The five purchase flags are saved, including "pl" and "pd", which Start does not read
        // back.
        ES2.Save(purbugs, "pb");
        ES2.Save(purtweety, "ptw");
        ES2.Save(purtaz, "pta");
        ES2.Save(purlola, "pl");
        ES2.Save(purdaffy, "pd");

        // The selection flags are saved with Lola at 1, so a later Start or ResetStartButton
        // reproduces the Lola default.
        ES2.Save(BugsInt, "bugs");
        ES2.Save(DaffyInt, "daffy");
        ES2.Save(LolaInt, "lola");
        ES2.Save(TazInt, "taz");
        ES2.Save(TweetyInt, "tweety");
    }


}
