/*
 * Exercises the extra behaviour around the gameplay scenes through the Play helper. Each test
 * starts fresh with Play.Start, drives the host with text commands such as load, click, key and
 * wait, and then checks named objects, printed output lines, PlayerPrefs and the current scene.
 * The test steers the ad networks itself: Advertisement.MakeReady sets which Unity Ads placement
 * is ready and how it ends, and RewardBasedVideoAd.Instance raises AdMob load, failure and reward
 * events by hand. The later tests call the elnerex helpers directly and measure the tweens, sounds
 * and particles they start.
 */
using System.Linq;
using GoogleMobileAds.Api;
using ralsanix;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class ExtrasTests
{
    [Fact]
    public void Back_button_Escape_brings_the_panel_rate_opens_the_store_and_back_shows_a_ready_ad_and_goes_back()
    {
        Play.Start();
        // Right after the load, the back button cannot be reached yet, so clicking it only prints
        // that it is out of view and the scene stays Ears_Scene.
        Play.Run("load Ears_Scene", "click Back_Btn", "wait 1.1");
        Assert.Equal(1, Play.Printed("Back_Btn is out of view"));
        Assert.Equal("Ears_Scene", Engine.Scene);
        Play.Run("key Escape", "wait 1.1");
        // Escape brings the exit panel to full size, so its x scale reads 1 to three decimal
        // places, and the tk2d camera override is set to stretch to fit.
        Assert.Equal(1, Play.Get("Exit_Panel").transform.localScale.x, 3);
        Assert.Equal(tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit,
            Play.Get("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode);
        Play.Run("click Rate_Btn");
        // Rate prints exactly one store URL for this app.
        Assert.Equal(1, Play.Printed("Application.OpenURL: https://play.google.com/store/apps/details?id=com.example.app"));

        // Making the video placement ready with a finished result before Back means the back path
        // shows that ad once and still lands in Selection_Scene.
        Advertisement.MakeReady("video", ShowResult.Finished);
        Play.Run("click Back_Btn", "wait 1.1");
        Assert.Equal(1, Play.Printed("Unity Ads: show video"));
        Assert.Equal("Selection_Scene", Engine.Scene);
    }

    [Fact]
    public void Back_without_a_ready_ad_shows_none_and_still_goes_back()
    {
        Play.Start();
        Play.Run("load Ortho_Scene", "key Escape", "wait 1.1", "click Back_Btn", "wait 1.1");
        // Printed matches by substring, so this zero rules out a show line for any Unity Ads
        // placement.
        Assert.Equal(0, Play.Printed("Unity Ads: show"));
        Assert.Equal("Selection_Scene", Engine.Scene);
    }

    [Fact]
    public void Exit_popup_opens_tinted_hides_the_main_buttons_No_restores_them_and_Yes_quits()
    {
        Play.Start();
        Play.Run("key Escape");
        GameObject background = Play.Get("ExitPopBg");
        ExitPopUp popup = Play.Get("ExitPopUp").GetComponent<ExitPopUp>();
        Assert.True(background.activeSelf);
        // The background tint must be one of the popup's own arrayOfColors, and while the popup is
        // open neither Rate_Btn nor MoreFun_Btn may be active.
        Assert.Contains(background.GetComponent<Image>().color, popup.arrayOfColors);
        Assert.False(Play.Get("Rate_Btn").activeSelf || Play.Get("MoreFun_Btn").activeSelf);

        // No hides the tinted background, resets it to white and plays the button_click clip as a
        // one-shot on the popup's audio source.
        Play.Run("click No_Btn");
        Assert.False(background.activeSelf);
        Assert.Equal(Color.white, background.GetComponent<Image>().color);
        Assert.Equal("button_click", popup.buttonAudioSource.lastOneShot.name);
        Play.Run("click Rate_Btn", "click MoreFun_Btn");
        // Both buttons work again, and the shared store prefix matches both opened URLs, which
        // gives a count of 2.
        Assert.Equal(2, Play.Printed("Application.OpenURL: https://play.google.com/store/apps/"));

        Play.Run("key Escape");
        // Yes quits: the test expects Host.Run to return false for this click and exactly one
        // Application.Quit line.
        Assert.False(Host.Run("click Yes_Btn"));
        Assert.Equal(1, Play.Printed("Application.Quit"));
    }

    [Fact]
    public void Holding_Escape_opens_the_popup_once_and_after_No_Yes_is_out_of_reach()
    {
        Play.Start();
        // Ten Escape presses still open the popup only once, which shows as a single Exit Button
        // Pressed line.
        Play.Run("key Escape 10");
        Assert.Equal(1, Play.Printed("Exit Button Pressed"));
        // After No closes the popup, Yes_Btn can no longer be reached, so no quit line appears.
        Play.Run("click No_Btn", "click Yes_Btn");
        Assert.Equal(0, Play.Printed("Application.Quit"));
    }

    [Fact]
    public void Rewarded_button_stays_locked_without_an_ad_and_a_finished_video_unlocks_it_for_good()
    {
        Play.Start();
        // With no rewarded ad ready, the button stays non-interactable and shows lock_icon, and
        // clicking it shows nothing.
        Play.Run("wait 0.1", "click Unlock_Btn");
        Button button = Play.Get("Unlock_Btn").GetComponent<Button>();
        Assert.False(button.interactable);
        Assert.Equal("lock_icon", Play.Get("Video_Icon").GetComponent<Image>().sprite.name);
        Assert.Equal(0, Play.Printed("Unity Ads: show"));

        // Once the rewardedVideo placement is ready, 0.1 seconds is enough for the button to
        // become interactable with video_icon.
        Advertisement.MakeReady("rewardedVideo", ShowResult.Finished);
        Play.Run("wait 0.1");
        Assert.True(button.interactable);
        Assert.Equal("video_icon", Play.Get("Video_Icon").GetComponent<Image>().sprite.name);
        Play.Run("click Unlock_Btn", "wait 0.1");
        // A finished video stores 1 under the Unlock_Btn key and removes Video_Icon.
        Assert.Equal(1, PlayerPrefs.GetInt("Unlock_Btn"));
        Assert.Null(Play.Get("Video_Icon"));

        // Reloading the scene shows that the unlock lasts: the button is interactable without the
        // rewarded canvas component and without the icon.
        Play.Run("load Selection_Scene", "wait 0.1");
        Assert.True(Play.Get("Unlock_Btn").GetComponent<Button>().interactable);
        Assert.Null(Play.Get("Unlock_Btn").GetComponent<ElneRex_Rewarded_Canvas>());
        Assert.Null(Play.Get("Video_Icon"));
    }

    /// <summary>
    /// Runs once for Skipped and once for Failed, and in neither case may the flag be written or
    /// the canvas component be removed.
    /// </summary>
    [Theory]
    [InlineData(ShowResult.Skipped)]
    [InlineData(ShowResult.Failed)]
    public void A_skipped_or_failed_video_leaves_the_button_locked(ShowResult result)
    {
        Play.Start();
        Advertisement.MakeReady("rewardedVideo", result);
        Play.Run("wait 0.1", "click Unlock_Btn", "wait 0.1");
        Assert.Equal(0, PlayerPrefs.GetInt("Unlock_Btn"));
        Assert.False(Play.Get("Unlock_Btn").GetComponent<Button>().interactable);
        Assert.NotNull(Play.Get("Unlock_Btn").GetComponent<ElneRex_Rewarded_Canvas>());
    }

    [Fact]
    public void A_failed_AdMob_load_asks_again_once_and_a_shown_video_unlocks_only_when_it_rewards()
    {
        Play.Start();
        // Start requests one AdMob rewarded video, and the failure adds one more request, so the
        // count goes from 1 to 2.
        Assert.Equal(1, Play.Printed("AdMob: rewarded video requested"));
        RewardBasedVideoAd.Instance.FailedToLoad("No fill");
        Assert.Equal(2, Play.Printed("AdMob: rewarded video requested"));
        // Loading Selection_Scene asks again, making 3, and the next failure retries once more,
        // making 4.
        Play.Run("load Selection_Scene");
        RewardBasedVideoAd.Instance.FailedToLoad("No fill");
        Assert.Equal(4, Play.Printed("AdMob: rewarded video requested"));

        // After Loaded, the click shows the AdMob video, but the flag stays 0 until the Rewarded
        // event arrives.
        RewardBasedVideoAd.Instance.Loaded();
        Play.Run("wait 0.1", "click Unlock_Btn");
        Assert.Equal(1, Play.Printed("AdMob: rewarded video shown"));
        Assert.Equal(0, PlayerPrefs.GetInt("Unlock_Btn"));
        RewardBasedVideoAd.Instance.Rewarded();
        Assert.Equal(1, PlayerPrefs.GetInt("Unlock_Btn"));
        // After the reward, a further failure requests nothing, so the count stays at 4.
        RewardBasedVideoAd.Instance.FailedToLoad("No fill");
        Assert.Equal(4, Play.Printed("AdMob: rewarded video requested"));
    }

    [Fact]
    public void Closed_eyes_blink_on_their_pattern_and_start_it_again()
    {
        Play.Start();
        Image image = Play.Get("Closed_Eyes_Image").GetComponent<Image>();
        // Each step waits and then records whether the closed-eyes image is on. At the running
        // totals of 0.2, 1.2, 2.2, 11.2, 11.8 and 12.8 seconds the image is off, on, off, on, off,
        // on, so blinking carries on after the long gap.
        bool[] seen = new[] { "0.2", "1", "1", "9", "0.6", "1" }.Select(step => { Play.Run("wait " + step); return image.enabled; }).ToArray();
        Assert.Equal(new[] { false, true, false, true, false, true }, seen);
    }

    [Fact]
    public void Each_scene_asks_for_its_banner_at_its_place()
    {
        Play.Start();
        // For each scene the last banner request line is kept, and its last space-separated word
        // is the position, for example BottomRight for Selection_Scene and Bottom for Eyes_Scene
        // only.
        string[] places = new[] { "Selection_Scene", "Dentist_Scene", "Emergency_Scene", "General_Ward", "Eyes_Scene", "Ears_Scene", "Ortho_Scene" }
            .Select(scene => { Play.Run("load " + scene); return Engine.Output.Last(l => l.StartsWith("AdMob: banner requested")); }).ToArray();
        Assert.Equal(new[] { "BottomRight", "Top", "Top", "Top", "Bottom", "Top", "Top" }, places.Select(l => l.Split(' ').Last()));
    }

    [Fact]
    public void Elnerex_tweens_move_turn_scale_shake_pulse_and_follow_paths()
    {
        Play.Start();
        elnerex.move("Chart", 1, 2, 0.5f);
        elnerex.rotate("Chart", 45, 0.5f);
        elnerex.scale("Chart", 2, 3, 0.5f);
        Play.Run("wait 0.6");
        Transform chart = Play.Get("Chart").transform;
        // Position, z angle and scale are compared as one formatted string, and after 0.6 seconds
        // all three half-second tweens have ended.
        Assert.Equal("(1.00, 2.00, 0.00) 45 (2.00, 3.00, 1.00)", chart.position + " " + chart.localEulerAngles.z + " " + chart.localScale);

        // shake_z and pop_up run together. After 0.6 seconds the z angle lies between 37 and 39
        // rather than at 45, and pop_up holds x scale between 0.8 and 2 until pop_Stop brings y
        // scale to 1 within 0.2 seconds.
        elnerex.shake_z(chart.gameObject, 10, 0.5f);
        elnerex.pop_up("Chart");
        Play.Run("wait 0.6");
        Assert.InRange(chart.localEulerAngles.z, 37, 39);
        Assert.True(chart.localScale.x < 2 && chart.localScale.x > 0.8f);
        elnerex.pop_Stop("Chart");
        Play.Run("wait 0.2");
        Assert.Equal(1, chart.localScale.y, 3);

        // The path named round is built here with both nodes at y 5. Halfway through the
        // one-second move, y is already 5, and by the end x reaches the last node's 4.
        iTweenPath path = new GameObject("Path").AddComponent<iTweenPath>();
        path.pathName = "round";
        path.nodes.AddRange(new[] { new Vector3(1, 5, 0), new Vector3(4, 5, 0) });
        elnerex.move_path("Chart", "round", 1);
        Play.Run("wait 0.5");
        Assert.Equal(5, chart.position.y, 2);
        Play.Run("wait 0.6");
        Assert.Equal(4, chart.position.x, 3);

        // call_out_fun is a coroutine, so it is started on the Selection_Scene component. The
        // chart sits at y 1 after 1.1 seconds and at y 4 after 2 more seconds.
        Play.Get("Selection_Scene").GetComponent<Selection_Scene>().StartCoroutine(elnerex.call_out_fun(chart.gameObject));
        Play.Run("wait 1.1");
        Assert.Equal(1, chart.position.y, 3);
        Play.Run("wait 2");
        Assert.Equal(4, chart.position.y, 3);
    }

    [Fact]
    public void Elnerex_switches_colliders_buttons_sprites_layers_sounds_and_effects_on_named_objects()
    {
        Play.Start();
        // Each helper takes an object name and switches one component on it: the collider, the
        // tk2dButton or the SpriteRenderer. layer sets the sortingOrder to 7.
        elnerex.col_off("Go_Btn");
        elnerex.but_off("Sprite_Eme");
        elnerex.sprite_off("Grid");
        elnerex.layer("Grid", 7);
        Assert.False(Play.Get("Go_Btn").GetComponent<BoxCollider>().enabled);
        Assert.False(Play.Get("Sprite_Eme").GetComponent<tk2dButton>().enabled);
        Assert.False(Play.Get("Grid").GetComponent<SpriteRenderer>().enabled);
        Assert.Equal(7, Play.Get("Grid").GetComponent<SpriteRenderer>().sortingOrder);
        elnerex.col_on("Go_Btn");
        elnerex.but_on("Sprite_Eme");
        elnerex.sprite_on("Grid");
        Assert.True(Play.Get("Go_Btn").GetComponent<BoxCollider>().enabled && Play.Get("Sprite_Eme").GetComponent<tk2dButton>().enabled);

        // Among all objects matched by click* or Click*, exactly one must be playing its
        // AudioSource, and splendid plays the Splendid source.
        elnerex.click();
        elnerex.splendid();
        Assert.Equal(1, Engine.Named("click*").Concat(Engine.Named("Click*")).Count(n => Play.Get(n).GetComponent<AudioSource>().isPlaying));
        Assert.True(Play.Get("Splendid").GetComponent<AudioSource>().isPlaying);

        // hit moves Hit_03 onto Go_Btn's position and plays its particles.
        elnerex.hit("Go_Btn");
        Assert.Equal(Play.Get("Go_Btn").transform.position, Play.Get("Hit_03").transform.position);
        Assert.True(Play.Get("Hit_03").GetComponent<ParticleSystem>().isPlaying);
        // particles_1 starts particles_set_1 at once, but last_2 (1) cannot be found at 1.9
        // seconds and is playing at 2.0 seconds.
        Play.Get("Selection_Scene").GetComponent<Selection_Scene>().StartCoroutine(elnerex.particles_1());
        Assert.True(Play.Get("particles_set_1").GetComponent<ParticleSystem>().isPlaying);
        Play.Run("wait 1.9");
        Assert.Null(Play.Get("last_2 (1)"));
        Play.Run("wait 0.1");
        Assert.True(Play.Get("last_2 (1)").GetComponent<ParticleSystem>().isPlaying);
    }
}
