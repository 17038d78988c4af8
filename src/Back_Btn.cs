/*
 * Holding Escape bounces the exit object up to scale 1; back() calls ElneRex.ShowUnityAd, stores
 * SceneNumbertogo in LoadingScene, then loads the scene named LoadingScene.
 */
using UnityEngine;

public class back_btn : MonoBehaviour
{
    public GameObject exit;
    public int SceneNumbertogo;
    void Start()
    {
        GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode =
            tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
    }
    void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            iTween.ScaleTo(exit, iTween.Hash("x", 1f, "y", 1f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1f));
        }
    }
    public void rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app");
    }
    public void back()
    {
        ElneRex.ShowUnityAd();
        // Assigned before LoadScene, so the static holds this button's target when the new scene
        // loads.
        LoadingScene.SceneNumber = SceneNumbertogo;
        UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
    }
}
