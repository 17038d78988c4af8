/*
 * Drives the selection menu as a player would. The selector touches a patient's collider, then the
 * patient and a department are tapped, and Go slides into view and loads the chosen department
 * through LoadingScene. The picks are stored in GameManager.Instance as ch and scene, finished
 * departments come from its per-department fields, and a button counts as out of view while its y
 * is below -5.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void Picked_patient_and_department_bring_Go_in_and_Go_loads_the_department_through_the_loading_scene()
    {
        Play.Start();
        // The touch comes first because a patient button answers only while the selector touches
        // it. Picking Boy_Ch_2 and General gives ch 2 and scene 3.
        Play.Run("touch Boy_Ch_2 Collider", "tap Boy_Ch_2", "tap Sprite_General", "wait 2");
        Assert.True(Play.Get("Go_Btn").transform.position.y > -5);
        Assert.Equal(2, GameManager.Instance.ch);
        Assert.Equal(3, GameManager.Instance.scene);

        // Go passes through LoadingScene, seen at 0.2 seconds, and reaches General_Ward one second
        // later with no errors.
        Play.Run("tap Go_Btn", "wait 0.2");
        Assert.Equal("LoadingScene", Engine.Scene);
        Play.Run("wait 1");
        Assert.Equal("General_Ward", Engine.Scene);
        Assert.Equal(0, Engine.Errors);
    }

    [Fact]
    public void Back_clears_both_picks_so_Go_leaves_the_view_and_does_nothing()
    {
        Play.Start();
        // Back resets the menu: the grid shows again, the picked patient hides and Go drops out of
        // view, so tapping Go only prints that it is out of view.
        Play.Run("touch Girl_Ch_1 Collider", "tap Girl_Ch_1", "tap Sprite_Eyes", "wait 2", "tap Back_Btn", "wait 3");
        Assert.True(Play.Get("Grid").activeSelf);
        Assert.False(Play.Get("Ch_Girl_1").activeSelf);
        Assert.True(Play.Get("Go_Btn").transform.position.y < -5);

        Play.Run("tap Go_Btn", "wait 2");
        Assert.Equal("Selection_Scene", Engine.Scene);
        Assert.Equal(1, Play.Printed("Go_Btn is out of view"));
    }

    [Fact]
    public void A_patient_button_answers_only_while_the_selector_touches_it()
    {
        Play.Start();
        Play.Run("tap Boy_Ch_1");
        // The first tap comes with no touch and the second comes after leave, so both print the
        // no-button line and the patient stays hidden.
        Play.Run("touch Boy_Ch_1 Collider", "leave Boy_Ch_1 Collider", "wait 0.5", "tap Boy_Ch_1", "wait 0.5");
        Assert.False(Play.Get("Ch_Boy_1").activeSelf);
        Assert.Equal(2, Play.Printed("Boy_Ch_1 has no button on"));

        Play.Run("touch Boy_Ch_1 Collider", "tap Boy_Ch_1", "wait 0.5");
        Assert.True(Play.Get("Ch_Boy_1").activeSelf);
        Assert.False(Play.Get("Grid").activeSelf);
    }

    [Fact]
    public void Picking_another_department_hides_only_its_sprite()
    {
        Play.Start();
        // Choosing Ortho after Teeth shows the Teeth sprite again, hides only the Ortho sprite and
        // sets scene to 6.
        Play.Run("tap Sprite_Teeth", "tap Sprite_Ortho");
        Assert.True(Play.Get("Sprite_Teeth").GetComponent<SpriteRenderer>().enabled);
        Assert.False(Play.Get("Sprite_Ortho").GetComponent<SpriteRenderer>().enabled);
        Assert.Equal(6, GameManager.Instance.scene);
    }

    [Fact]
    public void The_loading_scene_loads_the_scene_numbered_in_SceneNumber()
    {
        Play.Start();
        // SceneNumber is set before the load. LoadingScene is still showing at 0.5 seconds and has
        // reached Ears_Scene by 1.1 seconds.
        LoadingScene.SceneNumber = 6;
        Play.Run("load LoadingScene", "wait 0.5");
        Assert.Equal("LoadingScene", Engine.Scene);
        Play.Run("wait 0.6");
        Assert.Equal("Ears_Scene", Engine.Scene);
    }

    [Fact]
    public void Finished_departments_are_hidden_and_all_six_bring_Home_in_which_leads_to_nine()
    {
        Play.Start();
        // Finished dental and ear departments shrink their sprites to zero scale. Tapping the
        // hidden Teeth sprite leaves scene at 0, and Home stays out of view.
        GameManager.Instance.dental = 1;
        GameManager.Instance.ear = 1;
        Play.Run("load Selection_Scene", "wait 2");
        Assert.Equal(0, Play.Get("Sprite_Teeth").transform.localScale.x);
        Assert.Equal(0, Play.Get("Sprite_Ear").transform.localScale.x);
        Assert.Equal(1, Play.Get("Sprite_Eme").transform.localScale.x);
        Play.Run("tap Sprite_Teeth");
        Assert.Equal(0, GameManager.Instance.scene);
        Assert.True(Play.Get("Home_Btn").transform.position.y < -5);

        // With all six departments finished, Home rises to y -0.9, and tapping it prints a
        // Selection_Scene load tagged 9.
        GameManager.Instance.emergency = GameManager.Instance.general = GameManager.Instance.eyes = GameManager.Instance.ortho = 1;
        Play.Run("load Selection_Scene", "wait 2");
        Assert.Equal(-0.9f, Play.Get("Home_Btn").transform.position.y, 3);
        Play.Run("tap Home_Btn", "wait 1.5");
        Assert.Equal(1, Play.Printed("Scene loaded: Selection_Scene (9)"));
    }
}
