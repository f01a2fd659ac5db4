/*
 * Runs a country shop. Players buy countries with a saved CountryToken balance, pick the selected
 * one and load its scene. Start reads the balance, the four purchase flags and three selection
 * values from ES2 keys, while it always sets LooneyWorldInt to 1. Update redraws the balance,
 * shows each bought country's select button and highlights the selected one. After StartButton
 * sets IfStartPressed, Update also loads the selected scene. Unlock methods spend tokens and save
 * a flag. Sel methods work only for bought countries and save a set of selection values with a
 * single 1. The rest play character-panel clips or open the wheel scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UnlockCountry : MonoBehaviour
{
    [SerializeField]
    private Text CountryText;
    /// <summary>
    /// These are the purchase flags, saved under "unla", "unin", "unam" and "unjp". Once a flag is
    /// true, Update keeps that country's select button shown.
    /// </summary>
    private bool unla, unIN, unAM, unJP;
    [SerializeField]
    private GameObject INSBUTT, AMSBUTT, LASBUTT,JPSBUTT;
    private bool StartSaving;
    [SerializeField]
    private Animator BugsPanel, LolaPanel, TazPanel, TweetyPanel;
    private bool IfStartPressed=false;
    [SerializeField]
    private GameObject DontHaveCountryToken;
    /// <summary>
    /// Among the selection values, 1 marks the selected country and 0 the others. CountryToken is
    /// the spendable balance, which the wheel script also changes through its UC reference.
    /// </summary>
    public int CountryToken,LasVegasFlag,IndiaInt,JapanInt,AmsterdamInt;
    /// <summary>
    /// These guards make Update request the Las Vegas, Japan, Amsterdam and Looney World scenes
    /// only once each while IfStartPressed stays true.
    /// </summary>
    private bool loadedInd=false, loadedAm= false, loadedla=false,loadedLon = false, loadedjp=false;
    [SerializeField]
    private Image IndiaSel,AmterdamSel,LasVegasSel,JapanSel,LooneyWorldSel;
    public int LooneyWorldInt;
    void Start()
    {
        LooneyWorldInt = 1;

        JapanInt = ES2.Load<int>("jap");
        AmsterdamInt = ES2.Load<int>("amm");
        IndiaInt = ES2.Load<int>("www");
        CountryToken=ES2.Load<int>("CT");
        unla= ES2.Load<bool>("unla");
        unIN = ES2.Load<bool>("unin");
        unAM =ES2.Load<bool>("unam");
        unJP=ES2.Load<bool>("unjp");


    }
    void Update()
    {
        CountryText.text = CountryToken.ToString();
        // Buttons are only switched on here, never off, so ClearAllData does not hide them.
        if(unla)
        {
            LASBUTT.gameObject.SetActive(true);

        }
        if(unIN)
        {
            INSBUTT.gameObject.SetActive(true);
        }
        if(unJP)
        {
            JPSBUTT.gameObject.SetActive(true);

        }
        if(unAM)
        {
            AMSBUTT.gameObject.SetActive(true);
        }
        // The five checks run in order, and each rewrites all five highlights. When several values
        // are 1, the last matching check decides. For example, IndiaInt 1 with LooneyWorldInt 1
        // leaves only the Looney World highlight shown.
        if(IndiaInt ==1)
        {
            IndiaSel.gameObject.SetActive(true);
        AmterdamSel.gameObject.SetActive(false);
        LasVegasSel.gameObject.SetActive(false);
        JapanSel.gameObject.SetActive(false);
        LooneyWorldSel.gameObject.SetActive(false);
        
        }
        if(LasVegasFlag==1)
        {
        IndiaSel.gameObject.SetActive(false);
        AmterdamSel.gameObject.SetActive(false);
        LasVegasSel.gameObject.SetActive(true);
        JapanSel.gameObject.SetActive(false);
        LooneyWorldSel.gameObject.SetActive(false);

        }
        if(AmsterdamInt==1)
        {
            IndiaSel.gameObject.SetActive(false);
        AmterdamSel.gameObject.SetActive(true);
        LasVegasSel.gameObject.SetActive(false);
        JapanSel.gameObject.SetActive(false);
        LooneyWorldSel.gameObject.SetActive(false);

        }
        if(JapanInt==1)
            {IndiaSel.gameObject.SetActive(false);
        AmterdamSel.gameObject.SetActive(false);
        LasVegasSel.gameObject.SetActive(false);
        JapanSel.gameObject.SetActive(true);
        LooneyWorldSel.gameObject.SetActive(false);

        }
        if(LooneyWorldInt == 1)
        {
            IndiaSel.gameObject.SetActive(false);
        AmterdamSel.gameObject.SetActive(false);
        LasVegasSel.gameObject.SetActive(false);
        JapanSel.gameObject.SetActive(false);
        LooneyWorldSel.gameObject.SetActive(true);
        }

        // Once start is pressed, the selected country's scene is requested. The loaded flags stop
        // the other four scenes from being requested on later Updates, but the India request has
        // no flag.
        if(IfStartPressed==true)
        {
            if(IndiaInt ==1)
            {
                Application.LoadLevel("INDIA3");
            }
            if(loadedla==false)
            {
                
                if(LasVegasFlag ==1)
                {
                Application.LoadLevel("LAS VEGAS3");
                loadedla =true;
                }
            }
            if(loadedjp==false)
            {
                if(JapanInt ==1)
                {
                     Application.LoadLevel("JAPAN3");
                     loadedjp =true;
                }
                
            }
            if(loadedAm==false)
            {
                if(AmsterdamInt ==1)
                {
                    Application.LoadLevel("AMSTERDAM3");
                    loadedAm =true;
                }
                
            }
            if(loadedLon==false)
            {
                if(LooneyWorldInt ==1)
                {
                    Application.LoadLevel("LOONEY WORLD3");
                    loadedLon =true;
                }
                
            }
        }

        
        
        
    } 
    /// <summary>
    /// Costs 80 tokens. With 100 tokens the balance drops to 20 and "unin" is saved as true. With
    /// 79 nothing is spent and the not-enough panel is shown. After the purchase, further calls do
    /// nothing.
    /// </summary>
    public void UnlockIndiaFun()
    {
        if(unIN ==false)
        {
            if(CountryToken >=80)
            {
                CountryToken = CountryToken-80;
                ES2.Save(CountryToken,"CT");
                unIN = true;
                ES2.Save(unIN,"unin");
            }
            else
            DontHaveCountryToken.gameObject.SetActive(true);
        } 

        
        
    }
    /// <summary>
    /// Same pattern at 100 tokens, saving "unla".
    /// </summary>
    public void UnlockLasVegasFun()
    {
        if(unla ==false)
        {
            if(CountryToken >=100)
            {
                CountryToken = CountryToken-100;
                ES2.Save(CountryToken,"CT");
                unla = true;
                ES2.Save(unla,"unla");
            }
            else
            DontHaveCountryToken.gameObject.SetActive(true);
        }  
    }
    /// <summary>
    /// Same purchase pattern at 70 tokens, saving "unjp".
    /// </summary>
    public void UnlockJapanFun()
    {
        if(unJP ==false)
        {
            if(CountryToken >=70)
            {
                CountryToken = CountryToken-70;
                ES2.Save(CountryToken,"CT");
                unJP = true;
                ES2.Save(unJP,"unjp");
            }
        }  
        
    }
    /// <summary>
    /// Same pattern at 50 tokens, saving "unam".
    /// </summary>
    public void UnlockAmesterdamFun()
    {
        if(unAM ==false)
        {
            if(CountryToken >=50)
            {
                CountryToken = CountryToken-50;
                ES2.Save(CountryToken,"CT");
                unAM = true;
                ES2.Save(unAM,"unam");
            }
            else
            DontHaveCountryToken.gameObject.SetActive(true);
        }  
    }
    /// <summary>
    /// Selects Looney World, which needs no purchase, and saves all five selection values including
    /// "loo". Start does not read "loo" back and sets LooneyWorldInt to 1 itself.
    /// </summary>
    public void UnlockLooneyFun()
    {
        IndiaInt =0;
        LasVegasFlag = 0;
        JapanInt =0;
        AmsterdamInt = 0;
        LooneyWorldInt = 1;
        ES2.Save(IndiaInt,"www");
        ES2.Save(AmsterdamInt,"amm");
        ES2.Save(LooneyWorldInt,"loo");
        ES2.Save(LasVegasFlag,"las");
        ES2.Save(JapanInt,"jap");
    }
    /// <summary>
    /// Resets the purchases and selections, back to Looney World, but not the token balance and
    /// not "loo".
    /// </summary>
    public void ClearAllData()
    {
        IndiaInt =0;
        LasVegasFlag = 0;
        JapanInt =0;
        AmsterdamInt = 0;
        LooneyWorldInt = 1;
        unla = false;
        unAM = false;
        unIN = false;
        unJP = false;

        ES2.Save(unJP,"unjp");
        ES2.Save(unAM,"unam");
        ES2.Save(unla,"unla");
        ES2.Save(unIN,"unin");
        ES2.Save(IndiaInt,"www");
        ES2.Save(AmsterdamInt,"amm");
        ES2.Save(LasVegasFlag,"las");
        ES2.Save(JapanInt,"jap");
        
    }
    public void LoadAll()
    {
        
    }
    /// <summary>
    /// Only sets the flag; the scene request happens in the next Update.
    /// </summary>
    public void StartButton()
    {
        IfStartPressed =true;
    }
    /// <summary>
    /// This method and the panel methods below each play one named clip on a character panel
    /// animator and change no other state.
    /// </summary>
    public void BuyBugs()
    {
        BugsPanel.Play("bugspanel");
    }
    public void LolaBugs()
    {
        LolaPanel.Play("lolapanel");

    }
    public void tazBugs()
    {
        TazPanel.Play("tazpanel");

    }
    public void TweetyBugs()
    {
        TweetyPanel.Play("tweetypanel");
    }   
    /// <summary>
    /// Works only if India is bought. IndiaInt becomes the single 1 among the five values and all
    /// five keys are saved. For an unbought country the selection stays as it was.
    /// </summary>
    public void SelIN()
    {
        if(unIN ==true)
        {
        IndiaInt =1;
        LasVegasFlag = 0;
        JapanInt =0;
        AmsterdamInt = 0;
        LooneyWorldInt = 0;
        ES2.Save(IndiaInt,"www");
        ES2.Save(AmsterdamInt,"amm");
        ES2.Save(LooneyWorldInt,"loo");
        ES2.Save(LasVegasFlag,"las");
        ES2.Save(JapanInt,"jap");
        }
    }
    /// <summary>
    /// Same as SelIN, for Amsterdam.
    /// </summary>
    public void SelAM()
    {
        if(unAM ==true)
        {
        IndiaInt =0;
        LasVegasFlag = 0;
        JapanInt =0;
        AmsterdamInt = 1;
        LooneyWorldInt = 0;
        ES2.Save(IndiaInt,"www");
        ES2.Save(AmsterdamInt,"amm");
        ES2.Save(LooneyWorldInt,"loo");
        ES2.Save(LasVegasFlag,"las");
        ES2.Save(JapanInt,"jap");
        }
    }
    /// <summary>
    /// Same as SelIN, for Las Vegas. "las" is saved, but Start does not load LasVegasFlag back.
    /// </summary>
    public void SelLA()
    {
        if(unla ==true)
        {
        IndiaInt =0;
        LasVegasFlag = 1;
        JapanInt =0;
        AmsterdamInt = 0;
        LooneyWorldInt = 0;
        ES2.Save(IndiaInt,"www");
        ES2.Save(AmsterdamInt,"amm");
        ES2.Save(LooneyWorldInt,"loo");
        ES2.Save(LasVegasFlag,"las");
        ES2.Save(JapanInt,"jap");
        }
    }
    /// <summary>
    /// Same as SelIN, for Japan.
    /// </summary>
    public void SelJP()
    {
        if(unJP ==true)
        {
        IndiaInt =0;
        LasVegasFlag = 0;
        JapanInt =1;
        AmsterdamInt = 0;
        LooneyWorldInt = 0;
        ES2.Save(IndiaInt,"www");
        ES2.Save(AmsterdamInt,"amm");
        ES2.Save(LooneyWorldInt,"loo");
        ES2.Save(LasVegasFlag,"las");
        ES2.Save(JapanInt,"jap");
        }
    }
    public void CCBugs()
    {
        BugsPanel.Play("cbugspanel");
    }
    public void LolaCC()
    {
        LolaPanel.Play("clolapanel");
    }
    public void tazCC()
    {
        TazPanel.Play("ctazpanel");
    }
    public void TweetyCC()
    {
        TweetyPanel.Play("ctweetypanel");
    }
    public void LoadSpinMenu()
    {
        Application.LoadLevel("wheel");
    }
}
