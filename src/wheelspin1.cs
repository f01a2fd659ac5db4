/*
 * Runs two ticket wheels: a one-ticket wheel and a five-ticket combo wheel. Each spin draws one of
 * eight outcomes, plays wheel and reward clips, and may add tickets or tokens. Start loads tickets
 * and the combo purchase, and it loads the CountryToken of the UnlockCountry reference and UP's
 * PlayerToken from the shared "CT" and "PT" keys. Every change is saved at once. Spins only set
 * PlayWIn or PlayLoss, and FixedUpdate turns those into delayed sound coroutines. Other methods
 * toggle panels, unlock the combo wheel, reset or set balances, or return to the shop scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class wheelspin1 : MonoBehaviour
{
    //Panels
    [SerializeField]
    private GameObject infopanel, DontHaveTicket, DontHaveTicketCOMBO, RateMenu, ComboWheel,
    ComboUnlockPanel,MiniWheel;
    //Animators
    
    [SerializeField]
    private AudioSource OnAchivment;

    [SerializeField]
    private AudioSource OnFail;
    [SerializeField]
    private Animator RatePanel;
    [SerializeField]
    
    
    private Animator SpinGoDown;
    public Animator wheel1;

    [SerializeField]
    private Animator wheel2;

    [SerializeField] 
    private Animator SpinGoDown2;
    //reward animators
    [SerializeField]
    private Animator r1, r2, r3, r4, r5, r6, r7, r8;
    [SerializeField]
    private Animator r11, r22, r33, r44, r55, r66, r77, r88;
    [SerializeField]
    private Text TT2, TT3;
    [SerializeField]
    private UnlockChar UP;
    [SerializeField]
    private UnlockCountry UC;
    private int ran;
    public int tickets;
    private int money;
    /// <summary>
    /// Makes Update hide the combo unlock panel only once, on the first frame PurComboWheel is
    /// true.
    /// </summary>
    private bool RunOnlyOnce;
    public Text TicketText, PlayerTokenText, CountryTokenText;
    /// <summary>
    /// A spin sets these flags and the next FixedUpdate consumes them, clearing each one after
    /// starting its sound coroutine.
    /// </summary>
    private bool PlayWIn,PlayLoss;
    private bool PurComboWheel;
    


    // Start is called before the first frame update
    void Start()
    {
        tickets =ES2.Load<int>("ticketSD");
        PurComboWheel = ES2.Load<bool>("purCW");
        UC.CountryToken = ES2.Load<int>("CT");
        UP.PlayerToken = ES2.Load<int>("PT");
    }

    // Update is called once per frame
    void Update()
    {
        
        TicketText.text = tickets.ToString();
        if (PurComboWheel && !RunOnlyOnce)
        {
            ComboUnlockPanel.gameObject.SetActive(false);
            RunOnlyOnce = true;
        }
        
    }
    /// <summary>
    /// Costs one ticket, which is saved before the draw. Random.Range(1, 9) returns 1 to 8. Outcome
    /// 1 loses. Outcomes 2, 3, 6 and 8 add 1, 8, 3 and 8 PlayerToken. Outcome 4 adds 2 tickets, and
    /// outcomes 5 and 7 add 5 CountryToken. For example, 3 tickets and an outcome of 4 leave 3 - 1
    /// + 2 = 4.
    /// </summary>
    public void Spin()
    {    
        // With 0 tickets only the warning panel is shown and nothing is spent.
        if(tickets==0)
        {
            DontHaveTicket.gameObject.SetActive(true);
        }
        if(tickets>=1)
        {
        tickets=tickets -1;
        ES2.Save(tickets,"ticketSD");    
        SpinGoDown.Play("mwgodown");
        SpinGoDown.Play("mwup");
            ran = UnityEngine.Random.Range(1, 9);
            if (ran == 1)
            {
                wheel1.Play("1");
                r1.Play("1str");
                PlayLoss =true;
            }
            if (ran == 2)
            {
                wheel1.Play("2");
                r2.Play("2ndr");
                UP.PlayerToken += 1;
                ES2.Save(UP.PlayerToken,"PT");
                PlayWIn =true;
            }
            if (ran == 3)
            {
                wheel1.Play("3");
                UP.PlayerToken +=8;
                ES2.Save(UP.PlayerToken,"PT");
                r3.Play("3rdr");
                PlayWIn =true;
                // Outcome 3 activates the rate panel before playing its clip. Outcomes 5 and 8
                // play rate-panel clips without activating it.
                RatePanel.gameObject.SetActive(true);
                RatePanel.Play("come");
            }
            if (ran == 4)
            {
                wheel1.Play("4");
                tickets +=2;
                ES2.Save(tickets,"ticketSD");
                r4.Play("4thr");
                PlayWIn =true;
            }
            if (ran == 5)
            {
                wheel1.Play("5");
                r5.Play("5thr");
                UC.CountryToken +=5;
                ES2.Save(UC.CountryToken,"CT");
                PlayWIn =true;
                RatePanel.Play("come");
            }
            if (ran == 6)
            {
                wheel1.Play("6");
                UP.PlayerToken +=3;
                ES2.Save(UP.PlayerToken,"PT");
                r6.Play("6thr");
                PlayWIn =true;
            }
            if (ran == 7)
            {
                wheel1.Play("7");
                UC.CountryToken +=5;
                ES2.Save(UC.CountryToken,"CT");
                r7.Play("7thr");
                PlayWIn =true;
            }
            if (ran == 8)
            {
                UP.PlayerToken +=8;
                ES2.Save(UP.PlayerToken,"PT");
                wheel1.Play("8");
                r8.Play("8thr");
                PlayWIn =true;
                RatePanel.Play("RatePanelCome");
            }
        
        }
        
    }

    /// <summary>
    /// Runs on physics steps, so a sound coroutine starts at the first step after a spin. Clearing
    /// each flag means one spin yields one sound.
    /// </summary>
    void FixedUpdate()
    {
        if (PlayWIn == true)
        {
            StartCoroutine(PlayWinAudio());
            PlayWIn =false;
        }
        if (PlayLoss == true)
        {
            StartCoroutine(PlayLooseAudio());
            PlayLoss = false;
        }
    }
    /// <summary>
    /// Costs five tickets. Outcomes 1, 3 and 5 lose. Outcomes 2 and 8 add 6 and 10 PlayerToken, 4
    /// and 6 add 20 and 30 CountryToken, and 7 adds 7 tickets. For example, 6 tickets and an
    /// outcome of 7 leave 6 - 5 + 7 = 8.
    /// </summary>
    public void Spin2()
    {
        if (tickets <5)
        {
            DontHaveTicketCOMBO.gameObject.SetActive(true);
        }
        if(tickets>=5)
        {
        tickets=tickets -5;
        // Both token balances are saved again before the draw, so "PT" and "CT" match the
        // in-memory values even on a loss.
        ES2.Save(UP.PlayerToken,"PT");
        ES2.Save(UC.CountryToken,"CT");
        ES2.Save(tickets,"ticketSD");    
        SpinGoDown2.Play("cwspinup");
            ran = UnityEngine.Random.Range(1, 9);
            if (ran == 1)
            {   
                r11.Play("cr1");
                wheel2.Play("cwheel1");
                PlayLoss = true;
            }
            if (ran == 2)
            {   
                r22.Play("cr2");
                wheel2.Play("cwheel2");
                UP.PlayerToken +=6;
                ES2.Save(UP.PlayerToken,"PT");
                PlayWIn =true;
            }
            if (ran == 3)
            {   
                r33.Play("cr3");
                wheel2.Play("cwheel3");
                PlayLoss =true;
            }
            if (ran == 4)
            {
                r44.Play("cr4");
                wheel2.Play("cwheel4");
                UC.CountryToken +=20;
                RatePanel.Play("RatePanelCome");
                ES2.Save(UC.CountryToken,"CT");
                PlayWIn =true;
            }
            if (ran == 5)
            {   
                r55.Play("cr5");
                wheel2.Play("cwheel5");
                PlayLoss =true;
            }
            if (ran == 6)
            {   
                r66.Play("cr6");
                wheel2.Play("cwheel6");
                UC.CountryToken +=30;
                RatePanel.Play("RatePanelCome");
                ES2.Save(UC.CountryToken,"CT");
                PlayWIn =true;
            }
            if (ran == 7)
            {  
                wheel2.Play("cwheel7"); 
                r77.Play("cr7");
                tickets +=7;
                ES2.Save(tickets,"ticketSD");
                PlayWIn =true;
            }
            if (ran == 8)
            {
                wheel2.Play("cwheel8");    
                r88.Play("cr8");
                UP.PlayerToken +=10;
                ES2.Save(UP.PlayerToken,"PT");
                PlayWIn =true;
            }
        }
         // Checked again after the spin, so a spin that leaves fewer than five tickets also shows
         // the combo warning. For example, 5 tickets and a loss leave 0.
         if(tickets<5)
        {
            DontHaveTicketCOMBO.gameObject.SetActive(true);
        }
    }
    public void RateMenuFun()
    {
        RateMenu.gameObject.SetActive(true);
    }
    public void RateMenuCloseFun()
    {
        RateMenu.gameObject.SetActive(false);
    }
    /// <summary>
    /// At 20 or more tickets, the combo wheel is marked bought and saved, and Update then hides the
    /// unlock panel. The ticket count itself is not changed here.
    /// </summary>
    public void UnlockComboPanelFun()
    {
        if (tickets < 20)
        {
            infopanel.gameObject.SetActive(true);
        }
        if (tickets >= 20)
        {
            PurComboWheel =true;
            ES2.Save(PurComboWheel,"purCW");
        }
    }
    public void BackUnlockComboPanelFun()
    {
            infopanel.gameObject.SetActive(false);  
    }
    public void MINIWHeelFun()
    {
        MiniWheel.gameObject.SetActive(true);
    }
    public void BackMINIWHeelFun()
    {
        MiniWheel.gameObject.SetActive(false);
    }
    
    public void ComboWheelFun()
    {
        ComboWheel.gameObject.SetActive(true);
    }
    public void BackComboWheelFun()
    {
        ComboWheel.gameObject.SetActive(false);
    }
    public void BackToShop()
    {
        Application.LoadLevel("shop");
    }
    public void DeactDontHaveTickets()
    {
        DontHaveTicket.gameObject.SetActive(false);
    }
    public void DeactDontHaveTicketsForCombo()
    {
        DontHaveTicketCOMBO.gameObject.SetActive(false);
    }
     /// <summary>
     /// Zeroes tickets and both token balances, clears the combo purchase and saves all four keys.
     /// The country purchase flags are left as they are.
     /// </summary>
     public void ClearALL()
    {
        PurComboWheel =false;
        tickets=0;
        UC.CountryToken = 0;
        UP.PlayerToken=0;
        ES2.Save(PurComboWheel,"purCW");  
        ES2.Save(UP.PlayerToken,"PT");  
        ES2.Save(tickets,"ticketSD");
        ES2.Save(UC.CountryToken,"CT");  
                

    }
    public void RateButtonAnimationActive()
    {
        RatePanel.gameObject.SetActive(true);
        RatePanel.Play("come");
    }
    public void DeactRateButtonAnimationActive()
    {
        RatePanel.gameObject.SetActive(false);
    }
    /// <summary>
    /// Sets both token balances to 1000 and saves them.
    /// </summary>
    public void ADDALLVAlUEFORCHEAKINGPURPOSE()
    {
        UC.CountryToken = 1000;
        UP.PlayerToken = 1000;
        ES2.Save(UP.PlayerToken,"PT");  

        ES2.Save(UC.CountryToken,"CT");  
    }
    public void AudioTester()
    {
        OnAchivment.Play();
    }
    /// <summary>
    /// Waits 9 seconds of scaled game time, so a change to Time.timeScale stretches or shrinks the
    /// delay before the win sound.
    /// </summary>
    IEnumerator PlayWinAudio()
    {
        yield return new WaitForSeconds(9);
        OnAchivment.Play();
    }
    /// <summary>
    /// Same as the win sound, but with a 12 second wait before the fail sound.
    /// </summary>
    IEnumerator PlayLooseAudio()
    {
        yield return new WaitForSeconds(12);
        OnFail.Play();
    }
}
