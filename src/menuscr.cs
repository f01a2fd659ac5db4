/*
 * Drives the menu: button calls swap the start, shop, player-shop, countries and credits panels.
 * Update shows an offline marker whenever no network is reachable, and other calls quit or load
 * scenes. FirstProcess saves 1 under ResValueData before loading the shop scene, and any later
 * Start that reads 1 destroys the clear-all button holder.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class menuscr : MonoBehaviour
{
    public GameObject OneStrat;
    public GameObject Shop;
    public GameObject PlayerUi;
    public GameObject PlayerShop;
    public GameObject Countries;
    public GameObject CreditsPanel;
    public Image NetConnectionImg;

    private int ResValue;
    public GameObject ClearAllButtonHolder;
    private void Start()
    {
        // GetInt returns 0 for a key never saved, so the holder stays until FirstProcess has run
        // once.
        ResValue = PlayerPrefs.GetInt("ResValueData");
        if(ResValue == 1)
        {
            Destroy(ClearAllButtonHolder);
        }
    }
    private void Update()
    {
        // Checked every frame, so the marker follows connectivity while the menu is open. Carrier
        // and local networks both count as reachable.
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            NetConnectionImg.gameObject.SetActive(false);
        }
        else {
            NetConnectionImg.gameObject.SetActive(true);
        }
    }
    public void PlayButton()
    {
        Application.LoadLevel("");
    }
    public void ShopButton()
    {
        
        Shop.gameObject.SetActive(true);
        OneStrat.gameObject.SetActive(false);
    }
    public void ShopToStart()
    {
        Shop.gameObject.SetActive(false);
        OneStrat.gameObject.SetActive(true);
    }
    public void PlayerButton()
    {
        Shop.gameObject.SetActive(false);
        PlayerUi.gameObject.SetActive(true);
        PlayerShop.gameObject.SetActive(true);
    }
    public void PlayerShopTOShop()
    {
        Shop.gameObject.SetActive(true);
        PlayerUi.gameObject.SetActive(false);
        PlayerShop.gameObject.SetActive(false);
    }
    public void CountriesButton()
    {
        Countries.gameObject.SetActive(true);
    }
    public void CountriesToShop()
    {
        Countries.gameObject.SetActive(false);
    }
    public void CreditsButton()
    {
        CreditsPanel.gameObject.SetActive(true);
    }
    public void BAckCreditsButton()
    {
        CreditsPanel.gameObject.SetActive(false);
    }
    public void SettingsButton()
    {
    }
    public void InterOkBuutton()
    {
        // Application.Quit is ignored in the editor.
        Application.Quit();
    }
    public void FirstProcess()
    {
        ResValue = 1;
        PlayerPrefs.SetInt("ResValueData", ResValue);
        Application.LoadLevel("shop");
    }
}
