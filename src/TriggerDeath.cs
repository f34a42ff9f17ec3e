/*
 * Shows the death panel when an object tagged Player enters the trigger and counts deaths in
 * PlayerPrefs "LoadRek". On every third death it requests an interstitial ad, shows the ad once it
 * has loaded, and hides the ad panel after four seconds.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds;
using GoogleMobileAds.Api;
public class TriggerDeath : MonoBehaviour
{
    public GameObject DeathPanell;
    const string LoseRek = "YOUR_AD_UNIT_ID";
    private InterstitialAd ad;
    public GameObject RekPanel;
    public AudioSource Lose;

    public void Start()
    {
        string APP_ID = "YOUR_APP_ID";
        MobileAds.Initialize(APP_ID);
    }
    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            DeathPanell.SetActive(true);
            PlayerPrefs.SetInt("LoadRek", PlayerPrefs.GetInt("LoadRek") + 1);
            Lose.Play();
            // LoadRek subtracts 3, so the counter cycles 1, 2, 3 and then back to 0.
            if (PlayerPrefs.GetInt("LoadRek") == 3)
            {
                RekPanel.SetActive(true);
                LoadRek();
            }
        }
    }
    public void LoadRek()
    {
        ad?.Destroy();
        ad = new InterstitialAd(LoseRek);
        AdRequest request = new AdRequest.Builder().Build();
        ad.LoadAd(request);
        // The ad is shown from OnAdLoaded rather than here, because it may still be loading at
        // this point.
        ad.OnAdLoaded += OnAdLoaded;
        PlayerPrefs.SetInt("LoadRek", PlayerPrefs.GetInt("LoadRek") - 3);
        StartCoroutine(Active());
    }

    public void OnAdLoaded(object sender, System.EventArgs args)
    {
        ad.Show();
    }
    IEnumerator Active()
    {
        yield return new WaitForSeconds(4f);
        RekPanel.SetActive(false);
    }
}
