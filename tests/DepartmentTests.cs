/*
 * Drives whole scenes through a scripted player and checks what the hospital departments show,
 * unlock and record. Each test calls Play.Start first, then plays a named file whole with
 * Play.File or up to a given command with Play.Until, feeds further taps, drags, touches and waits
 * through Play.Run, and inspects objects fetched by name with Play.Get. Checks read active flags,
 * enabled buttons, renderers and colliders, positions, the counters on GameManager.Instance,
 * Engine.Errors and how often given messages were printed. Tests that check several plays call
 * Play.Start again before each new Until.
 */
using UnityEngine;
using Xunit;

public class DepartmentTests
{
    /// <summary>
    /// Each play file picks a patient, plays every step in its order until Next is in view, taps
    /// it and ends back in the menu; Next is tappable only once it has come into view.
    /// </summary>
    [Theory]
    [InlineData("dentist", "Sprite_Teeth")]
    [InlineData("emergency", "Sprite_Eme")]
    [InlineData("ward", "Sprite_General")]
    [InlineData("eyes", "Sprite_Eyes")]
    [InlineData("ears", "Sprite_Ear")]
    [InlineData("ortho", "Sprite_Ortho")]
    public void A_department_plays_from_the_lift_to_Next_and_records_itself(string play, string sprite)
    {
        Play.Start();
        Play.File(play);
        Assert.Equal("Selection_Scene", Engine.Scene);
        // The played department's menu sprite is left at zero x scale.
        Assert.Equal(0, Play.Get(sprite).transform.localScale.x);
        GameManager done = GameManager.Instance;
        // The six counters sum to exactly 1, so one play records its own department and no other.
        Assert.Equal(1, done.dental + done.emergency + done.general + done.eyes + done.ear + done.ortho);
        Assert.Equal(0, Engine.Errors);
        // Zero across the three printed complaints means no scripted command fell on a locked
        // button, a missing collider or an object out of view.
        Assert.Equal(0, Play.Printed("no button on") + Play.Printed("no colliders on") + Play.Printed("out of view"));
    }

    [Fact]
    public void The_reception_plays_the_lift_the_walk_and_the_form()
    {
        Play.Start();
        Play.Run("load Receiption_Scene", "wait 9");
        Assert.True(Play.Get("Character_4_C").activeSelf);
        // Precision 3 compares after rounding to three decimal places, so the walk must be at its
        // end point after nine seconds.
        Assert.Equal(-1.59f, Play.Get("Side_View_come").transform.localPosition.y, 3);
        Play.Run("wait 2");
        Assert.True(Play.Get("Form").activeSelf);
        Assert.True(Play.Get("Character_4_Name").activeSelf);
        // Twenty seconds more must finish the form: the tick shows and the second walk ends at x
        // -4.33.
        Play.Run("wait 20");
        Assert.True(Play.Get("Tick").GetComponent<SpriteRenderer>().enabled);
        Assert.True(Play.Get("Character_4_M").activeSelf);
        Assert.Equal(-4.33f, Play.Get("Side_View_move").transform.localPosition.x, 3);
        Assert.Equal(0, Engine.Errors);
    }

    [Fact]
    public void The_patient_picked_in_the_menu_is_the_one_that_arrives()
    {
        Play.Start();
        // Until stops short of the named command, so the bottle's button is ready but untapped, as
        // the drag test below relies on.
        Play.Until("emergency", "tap Spray_Bottle");
        Assert.True(Play.Get("Ch_Girl_1").activeSelf);
        Assert.False(Play.Get("Character_3_C").activeSelf);
        Assert.False(Play.Get("Ch_Boy_1").activeSelf || Play.Get("Ch_Boy_2").activeSelf || Play.Get("Ch_Girl_2").activeSelf);
        Assert.True(Play.Get("Spray_Bottle").GetComponent<tk2dButton>().enabled);
    }

    [Fact]
    public void A_tool_follows_the_pointer_only_once_its_step_hands_it_over()
    {
        Play.Start();
        Play.Until("emergency", "tap Spray_Bottle");
        Play.Run("drag Spray_Bottle 2 -1");
        // Before its step is tapped, the drag leaves the bottle exactly at the origin.
        Assert.Equal(Vector3.zero, Play.Get("Spray_Bottle").transform.position);
        Play.Run("tap Spray_Bottle", "wait 2", "drag Spray_Bottle 2 -1");
        // After the tap and two seconds, the bottle sits exactly on the dragged point, with z 0.
        Assert.Equal(new Vector3(2, -1, 0), Play.Get("Spray_Bottle").transform.position);
    }

    [Fact]
    public void A_step_button_does_nothing_before_its_step_is_unlocked()
    {
        Play.Start();
        Play.Until("dentist", "tap Magnifier_Btn");
        // Blade and Brush tapped ahead of the magnifier must start nothing: no treatment view, no
        // brush movement, no toothpaste unlock.
        Play.Run("tap Blade_Btn", "tap Brush_Btn", "wait 5");
        Assert.False(Play.Get("Mouth_TreatMent").activeSelf);
        Assert.Equal(Vector3.zero, Play.Get("Brush_Inside").transform.localPosition);
        Assert.False(Play.Get("Tooth_Paste_Btn").GetComponent<tk2dButton>().enabled);
    }

    [Fact]
    public void A_step_tapped_again_while_it_plays_runs_once()
    {
        Play.Start();
        Play.Until("emergency", "tap Green_Box");
        Play.Run("tap Green_Box", "wait 1", "tap Green_Box");
        // Exactly one complaint means the second tap, a second later, found the box's button
        // already off while its step played.
        Assert.Equal(1, Play.Printed("Green_Box has no button on"));

        Play.Start();
        Play.Until("eyes", "tap CupBoard_Door");
        // A double tap must unlock only the next tool, not skip on to the one after it.
        Play.Run("tap CupBoard_Door", "tap CupBoard_Door", "wait 5");
        Assert.True(Play.Get("Dropersss").GetComponent<tk2dButton>().enabled);
        Assert.False(Play.Get("Tusor_Btn").GetComponent<tk2dButton>().enabled);

        Play.Start();
        Play.Until("ortho", "tap CupBoard_Door");
        Play.Run("tap CupBoard_Door", "tap CupBoard_Door", "wait 5");
        Assert.True(Play.Get("Spray_Coll").GetComponent<BoxCollider>().enabled);
        Assert.False(Play.Get("Tusor_Btn").GetComponent<tk2dButton>().enabled);
    }

    [Fact]
    public void A_tool_touching_the_wrong_target_changes_nothing()
    {
        Play.Start();
        Play.Until("dentist", "touch B_Box_Coll");
        // Wrong pairs: the drill on a yellow scale, then the blade box on the drill.
        Play.Run("touch Drill_Inside Yellow_Scale1 6", "touch B_Box_Coll Drill_Inside");
        // Alpha 1 shows the scale did not fade at all.
        Assert.Equal(1, Play.Get("Yellow_Scale1").GetComponent<SpriteRenderer>().color.a);
        Assert.False(Play.Get("Brush_Btn").GetComponent<tk2dButton>().enabled);
        Assert.False(Play.Get("Drill_Btn").GetComponent<tk2dButton>().enabled);
    }

    [Fact]
    public void A_faded_target_counts_once_and_the_step_ends_at_the_last_one()
    {
        Play.Start();
        Play.Until("dentist", "touch B_Box_Coll");
        Play.Run("touch B_Box_Coll Yellow_Scale* 6", "touch B_Box_Coll Yellow_Scale1 3");
        // Three extra touches on Yellow_Scale1 after all yellow scales faded leave the count at 5,
        // so an already faded scale adds nothing.
        Assert.Equal(5, Play.Get("B_Box_Coll").GetComponent<Blade_Collider>().count);
        // Yellow scales alone do not finish the step; the black scale below must fade too.
        Assert.False(Play.Get("Drill_Btn").GetComponent<tk2dButton>().enabled);
        Play.Run("touch B_Box_Coll Black_Scale1 6");
        Assert.True(Play.Get("Drill_Btn").GetComponent<tk2dButton>().enabled);
    }

    [Fact]
    public void Ward_thermometer_unlocks_the_heart_and_the_tissue_unlocks_the_spoon()
    {
        Play.Start();
        Play.Until("ward", "tap Thormameter_Btn");
        Play.Run("tap Heart_Btn", "wait 1");
        // The heart is locked until the thermometer step has played, so this tap only prints.
        Assert.Equal(1, Play.Printed("Heart_Btn has no button on"));
        Play.Run("tap Thormameter_Btn", "wait 2");
        Assert.True(Play.Get("Heart_Btn").GetComponent<tk2dButton>().enabled);

        Play.Start();
        Play.Until("ward", "touch Tissue_Clean");
        Assert.False(Play.Get("Spoon_Btn").GetComponent<tk2dButton>().enabled);
        // The spoon unlocks only after every spot has been wiped and four seconds pass.
        Play.Run("touch Tissue_Clean spot*", "wait 4");
        Assert.True(Play.Get("Spoon_Btn").GetComponent<tk2dButton>().enabled);
    }

    [Fact]
    public void Eyes_lens_buttons_wait_for_the_chart_and_show_their_own_lens()
    {
        Play.Start();
        Play.Until("eyes", "tap Glass_Check_Btn");
        Play.Run("tap No_4", "wait 1");
        // Lens buttons stay locked until the chart step runs.
        Assert.Equal(1, Play.Printed("No_4 has no button on"));

        Play.Run("tap Glass_Check_Btn", "wait 5.5", "tap No_3", "wait 0.5");
        Assert.True(Play.Get("Test_Glass_3").GetComponent<SpriteRenderer>().enabled);
        Play.Run("tap No_1", "wait 0.5");
        // Picking a second lens hides the first, so only one test glass shows at a time.
        Assert.False(Play.Get("Test_Glass_3").GetComponent<SpriteRenderer>().enabled);
        Assert.True(Play.Get("Test_Glass_1").GetComponent<SpriteRenderer>().enabled);
        // Next stays below y -5 after two lens picks, so picking lenses alone does not bring it
        // into view.
        Assert.True(Play.Get("Next_Btn").transform.position.y < -5);
    }

    [Fact]
    public void Ortho_head_item_on_its_pad_unlocks_the_leg_bandage()
    {
        Play.Start();
        Play.Until("ortho", "touch Head_Btn");
        Assert.False(Play.Get("Leg_Btn").GetComponent<tk2dButton>().enabled);
        Play.Run("touch Head_Btn Head_Patti");
        Assert.True(Play.Get("Leg_Btn").GetComponent<tk2dButton>().enabled);
        Assert.True(Play.Get("Head_Patti").GetComponent<SpriteRenderer>().enabled);
        // Once placed, the head item loses its Drag component and can no longer be moved.
        Assert.Null(Play.Get("Head_Btn").GetComponent<Drag>());
    }
}
