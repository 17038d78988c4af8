/*
 * Opens an exit confirmation panel when Escape is held while that panel is hidden. It tints the
 * panel with a random entry from arrayOfColors and hides whichever of the three main-page buttons
 * are assigned. The panel's buttons call YesButton to quit the application, and NoButton to
 * restore the white tint and bring those main-page buttons back. rateButton and moreFunButton open
 * store pages, and every button plays the click sound first.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExitPopUp : MonoBehaviour
{

    public GameObject ExitPopBg;
    public GameObject playOfMainPage;
    public GameObject rateOfMainPage;
    public GameObject moreFunOfMainPage;
    public AudioSource buttonAudioSource;
    public AudioClip buttonClickSound;
    public string RateUs_Android;
    public string MoreFun_Android;
    public string RateUs_iOS, MoreFun_iOS;

    /// <summary>
    /// Random.Range with integer bounds leaves out the upper bound, so with the default seven
    /// colours the index runs from 0 to 6.
    /// </summary>
    public Color[] arrayOfColors = new Color[7];

  
    void Start()
    {
        ExitPopBg.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // GetKey stays true on every frame the key is held, and the activeSelf check lets only the
        // first of those frames recolour and open the panel.
        if (Input.GetKey(KeyCode.Escape))
        {
            if (ExitPopBg.activeSelf == false)
            {
                ExitPopBg.GetComponent<Image>().color = arrayOfColors[Random.Range(0, arrayOfColors.Length)];
                Debug.Log("Exit Button Pressed");
                ExitPopBg.SetActive(true);
                if (playOfMainPage != null)
                {
                    playOfMainPage.SetActive(false);
                }
                if (rateOfMainPage != null)
                {
                    rateOfMainPage.SetActive(false);
                }
                if (moreFunOfMainPage != null)
                {
                    moreFunOfMainPage.SetActive(false);
                }
            }

        }
    }

    public void YesButton()
    {
        buttonAudioSource.PlayOneShot(buttonClickSound);
        Application.Quit();
    }
    public void NoButton()
    {
        buttonAudioSource.PlayOneShot(buttonClickSound);
        ExitPopBg.GetComponent<Image>().color = Color.white;
        ExitPopBg.SetActive(false);
        if (playOfMainPage != null)
        {
            playOfMainPage.SetActive(true);
        }
        if (rateOfMainPage != null)
        {
            rateOfMainPage.SetActive(true);
        }
        if (moreFunOfMainPage != null)
        {
            moreFunOfMainPage.SetActive(true);
        }

    }
    public void rateButton()
    {
        buttonAudioSource.PlayOneShot(buttonClickSound);
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.hospital.emergency.doctor.game");
    }
    public void moreFunButton()
    {
        buttonAudioSource.PlayOneShot(buttonClickSound);
        Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio");
    }
}
