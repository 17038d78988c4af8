/*
 * Runs a timed ward scene as a chain of coroutines. Start launches Ch_Comes, which plays a
 * lift-and-walk entrance for the character chosen by GameManager.Instance.ch, swaps in the seated
 * version with its wounds, and then enables Thormameter_Btn. Each step coroutine first disables
 * its own tk2dButton. It then moves tools with iTween and waits out each tween with a
 * WaitForSeconds of the same length. Finally it enables the next object to act on, in the order
 * thermometer, heart, left door cup, tissue box; the spoon and yellow syrup steps follow one
 * another. Scene objects are looked up by name with GameObject.Find on every use, so renaming one
 * in the scene makes the step that uses it throw a NullReferenceException. Next records completion
 * and loads the loading scene.
 */
using System.Collections;
using System.Collections.Generic;
using ralsanix;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class General_Ward : MonoBehaviour
{
    /// <summary>
    /// Walking versions, one for each value 1 to 4 of GameManager.Instance.ch; Ch_Comes activates
    /// the matching one for the entrance and deactivates it when the walk ends.
    /// </summary>
    public GameObject Character_1_C;
    public GameObject Character_2_C;
    public GameObject Character_3_C;
    public GameObject Character_4_C;

    /// <summary>
    /// Seated versions that replace the matching walking object once the entrance is over, paired
    /// in the same 1 to 4 order.
    /// </summary>
    public GameObject Ch_Boy_1;
    public GameObject Ch_Boy_2;
    public GameObject Ch_Girl_1;
    public GameObject Ch_Girl_2;

    /// <summary>
    /// Activated together with the seated character, so it appears only after the entrance
    /// finishes.
    /// </summary>
    public GameObject Wounds;



    void Start()
    {

        // Forcing a 3:2 aspect keeps the view width fixed, which the hard-coded local positions in
        // the tweens below depend on.
        Camera.main.aspect = 1.5f;
		ElneRex.ShowAddBanner(ElneRex.BannerPosition.TOP);
		// The entrance runs as a coroutine so Start returns at once; no step button is usable
		// until Ch_Comes enables Thormameter_Btn at its end, about 7.5 s later.
		StartCoroutine(Ch_Comes());
        // H_I ping-pongs to x = -2.31 every 0.6 s for the life of the scene; Heart_Btn and
        // Left_Door_Cup only switch its renderer, so it keeps moving while hidden.
        iTween.MoveTo(GameObject.Find("H_I"), iTween.Hash("x", -2.31f, "y", 0, "time", .6, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));


    }
    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Brings the thermometer in and, once it has arrived, unlocks the heart step.
    /// </summary>
    IEnumerator Thormameter_Btn()
    {
        // Every step coroutine starts with this short delay before the click sound and particle
        // burst.
        yield return new WaitForSeconds(0.1f);
        elnerex.click();
        elnerex.particles_3();
        GameObject.Find("Hit_1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Hit_3").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Libs1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Libs2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Thormameter_Btn").GetComponent<tk2dButton>().enabled = false;
        // Returns the button to scale 1, the size it pulsed from when Ch_Comes started its 1.2
        // ping-pong.
        iTween.ScaleTo(GameObject.Find("Thormameter_Btn"), iTween.Hash("x", 1, "y", 1, "time", .3, "easetype", iTween.EaseType.linear, "islocal", true));
        // Each wait equals the preceding tween's time (0.3 s here, then 1.5 s), so the next action
        // starts only when the motion has ended.
        yield return new WaitForSeconds(0.3f);
        iTween.MoveTo(GameObject.Find("Thomameter_Check"), iTween.Hash("x", 2.51f, "y", -2.52f, "time", 1.5, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1.5f);
		GameObject.Find("Heart_Btn").GetComponent<tk2dButton>().enabled = true;


    }

    /// <summary>
    /// Disables itself, brings Heart_Machine_Check in, runs the Heart_Yellow animation, sends the
    /// machine off to the right, then enables Left_Door_Cup and shows H_I. Counting the waits, 0.1
    /// + 0.3 + 1.5 + 3.6 + 1.5 + 1.5 gives 8.5 s from the click to the unlock.
    /// </summary>
    IEnumerator Heart_Btn()
    {
        yield return new WaitForSeconds(0.1f);
        elnerex.click();
        elnerex.particles_3();
        GameObject.Find("Hit_1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Hit_3").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Libs1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Libs2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Heart_Btn").GetComponent<tk2dButton>().enabled = false;
        iTween.ScaleTo(GameObject.Find("Heart_Btn"), iTween.Hash("x", 1, "y", 1, "time", .3, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(0.3f);
        iTween.MoveTo(GameObject.Find("Heart_Machine_Check"), iTween.Hash("x", 1.64f, "y", -.62f, "time", 1.5, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1.5f);
		// The animator runs for 3.6 s and is then disabled, which leaves the sprite on whatever
		// frame it had reached.
		GameObject.Find("Heart_Yellow").GetComponent<Animator>().enabled = true;
		yield return new WaitForSeconds(3.6f);
		GameObject.Find("Heart_Yellow").GetComponent<Animator>().enabled = false;
			yield return new WaitForSeconds(1.5f);
		// x = 12.51 is well to the right of the positions used for visible tools, so the machine
		// leaves the view.
		iTween.MoveTo(GameObject.Find("Heart_Machine_Check"), iTween.Hash("x", 12.51f, "y", -2.52f, "time", 1.5, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("Left_Door_Cup").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("H_I").GetComponent<SpriteRenderer>().enabled = true;
		
			// A second click and particle burst marks the end of the step, after the next button
			// is already enabled.
			elnerex.click();
        elnerex.particles_3();
        GameObject.Find("Hit_1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Hit_3").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Libs1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Libs2").GetComponent<ParticleSystem>().Play();

    }

    /// <summary>
    /// Opens the cupboard doors, brings in Bp_Machine_Check and reveals No_1 to No_3 at 1.5 s
    /// intervals, each with a click and a Hit_4 burst. It then sends the machine off to the left
    /// and makes Tissue_Box_Door_Btn clickable and pulsing.
    /// </summary>
    IEnumerator Left_Door_Cup()
    {
        yield return new WaitForSeconds(0.1f);
        elnerex.click();
        elnerex.particles_3();
        GameObject.Find("Hit_1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Hit_3").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Libs1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Libs2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Left_Door_Cup").GetComponent<tk2dButton>().enabled = false;
        yield return new WaitForSeconds(0.1f);
		// The H_I hint, shown at the end of Heart_Btn, is hidden as soon as this step begins.
		GameObject.Find("H_I").GetComponent<SpriteRenderer>().enabled=false;
        yield return new WaitForSeconds(0.3f);
		// The left door's x scale shrinks to 0, and the right door's x scale goes to -2, which
		// mirrors it; both take 1.5 s, matching the wait below.
		iTween.ScaleTo(GameObject.Find("Left_Door_Cup"), iTween.Hash("x", 0, "y", 1, "time", 1.5, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.ScaleTo(GameObject.Find("Right_Door_Cup"), iTween.Hash("x", -2f, "y", .8246199f, "time", 1.5, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(1.5f);
		// Order 330 draws the machine above Tissue_Box_Door_Btn, which Ch_Comes set to 300.
		GameObject.Find("Bp_Machine_Check").GetComponent<SpriteRenderer>().sortingOrder=330;
		iTween.ScaleTo(GameObject.Find("Bp_Machine_Check"), iTween.Hash("x", 1, "y", 1, "time",1.5, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo(GameObject.Find("Bp_Machine_Check"), iTween.Hash("x", -1.97f, "y", -.96f, "time", 1.5, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("No_1").GetComponent<SpriteRenderer>().enabled = true;
        elnerex.click();
        GameObject.Find("Hit_4").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(1.5f);
		GameObject.Find("No_2").GetComponent<SpriteRenderer>().enabled = true;
        elnerex.click();
        GameObject.Find("Hit_4").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(1.5f);
		GameObject.Find("No_3").GetComponent<SpriteRenderer>().enabled = true;
        elnerex.click();
        GameObject.Find("Hit_4").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(1.1f);
		// Leaves 1.1 s after the last digit, moving to x = -12.51, the left-hand counterpart of
		// the heart machine's exit.
		iTween.MoveTo(GameObject.Find("Bp_Machine_Check"), iTween.Hash("x", -12.51f, "y", -2.52f, "time", 1.5, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("Tissue_Box_Door_Btn").GetComponent<tk2dButton>().enabled = true;
		// Ping-pong between its current scale and 2 signals the next tap; Tissue_Box_Door_Btn
		// later targets its resting scale of 1.041782 by 1.13106.
		iTween.ScaleTo(GameObject.Find("Tissue_Box_Door_Btn"), iTween.Hash("x", 2, "y", 2, "time",.3, "easetype", iTween.EaseType.linear, "islocal", true, "looptype",iTween.LoopType.pingPong));
    
	}
    /// <summary>
    /// Disables the door button, slides the door aside, raises the tissue box in the sort order and
    /// brings a tissue out. It ends by enabling both the renderer and the BoxCollider of
    /// Tissue_Clean instead of a tk2dButton.
    /// </summary>
    IEnumerator Tissue_Box_Door_Btn()
    {
        yield return new WaitForSeconds(0.1f);
        elnerex.click();
        elnerex.particles_3();
        GameObject.Find("Hit_1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Hit_3").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Libs1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Libs2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Tissue_Box_Door_Btn").GetComponent<tk2dButton>().enabled = false;
		iTween.ScaleTo(GameObject.Find("Tissue_Box_Door_Btn"), iTween.Hash("x", 1.041782f, "y", 1.13106f, "time",.3, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(.3f);
		// Only x is given, so the door keeps its y and slides horizontally to -3.34.
		iTween.MoveTo(GameObject.Find("Tissue_Box_Door_Btn"), iTween.Hash("x", -3.34f,"time",1.5, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(1.5f);
		// Raised to 330 so the box draws above objects using the 300 order set in Ch_Comes.
		GameObject.Find("Tissue_Box").GetComponent<SpriteRenderer>().sortingOrder=330;
		iTween.MoveTo(GameObject.Find("Tissue"), iTween.Hash("x",-3.15f,"y",-2.25f,"time",1.5, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.ScaleTo(GameObject.Find("Tissue"), iTween.Hash("x",1,"y",1,"time",1.5, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("Tissue_Clean").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("Tissue_Clean").GetComponent<BoxCollider>().enabled=true;
	
	}
	/// <summary>
	/// Both the tk2dButton and the BoxCollider are disabled so the spoon cannot be clicked or
	/// collide while it moves. Syrup_Btn_Yellow re-enables the collider later, together with a Drag
	/// component.
	/// </summary>
	IEnumerator Spoon_Btn()
	{
		yield return new WaitForSeconds(0.1f);
        elnerex.click();
        elnerex.particles_3();
        GameObject.Find("Hit_1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Hit_3").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Libs1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Libs2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spoon_Btn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Spoon_Btn").GetComponent<BoxCollider>().enabled =false;
		iTween.ScaleTo(GameObject.Find("Spoon_Btn"), iTween.Hash("x", 1, "y", 1, "time", .3, "easetype", iTween.EaseType.linear, "islocal", true));
		// Waits 0.6 s, twice the 0.3 s settle tween, before growing the spoon to scale 2 and
		// moving it into place.
		yield return new WaitForSeconds(.6f);
		iTween.ScaleTo(GameObject.Find("Spoon_Btn"), iTween.Hash("x", 2, "y", 2, "time", 1.5, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo(GameObject.Find("Spoon_Btn"), iTween.Hash("x", 2.06f,"y",-2.41f, "time", 1.5, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(1.5f);
		elnerex.click();
        elnerex.particles_3();
        GameObject.Find("Hit_1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Hit_3").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Libs1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Libs2").GetComponent<ParticleSystem>().Play();
		// Unlocks the next step: Syrup_Yellow_Btn becomes clickable and pulses to 1.2.
		GameObject.Find("Syrup_Yellow_Btn").GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo(GameObject.Find("Syrup_Yellow_Btn"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", .3, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
		
	}
	/// <summary>
	/// Works on the object named Syrup_Yellow_Btn. It moves the bottle over the spoon, tilts it to
	/// z = 82.14, swaps it for the Syrup_Rotate sprite and fills Syrup_In_Spoon. It then sends
	/// Syrup_Rotate off to the right and makes the spoon draggable, which hands control to
	/// Spoon_Coll.
	/// </summary>
	IEnumerator Syrup_Btn_Yellow()
	{
		yield return new WaitForSeconds(0.1f);
        elnerex.click();
        elnerex.particles_3();
        GameObject.Find("Hit_1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Hit_3").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Libs1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Libs2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Syrup_Yellow_Btn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Syrup_Yellow_Btn").GetComponent<BoxCollider>().enabled =false;
		iTween.ScaleTo(GameObject.Find("Syrup_Yellow_Btn"), iTween.Hash("x", 1, "y", 1, "time", .3, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(.3f);
		iTween.ScaleTo(GameObject.Find("Syrup_Yellow_Btn"), iTween.Hash("x", 2.280361f, "y", 2.249689f, "time", 1.5, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo(GameObject.Find("Syrup_Yellow_Btn"), iTween.Hash("x", 1.886f,"y",-1.19f, "time", 1.5, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(1.5f);
		iTween.RotateTo(GameObject.Find("Syrup_Yellow_Btn"), iTween.Hash("z",82.14f,"time",1.5,"easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(1.5f);
		// The tilted bottle is replaced by a separate sprite rather than shown by the rotated
		// button itself.
		GameObject.Find("Syrup_Yellow_Btn").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("Syrup_Rotate").GetComponent<SpriteRenderer>().enabled=true;
		yield return new WaitForSeconds(1f);
		// Filling is shown by scaling Syrup_In_Spoon up to 0.6 by 1.65; Spoon_Coll scales it back
		// to 0 when the spoon reaches Ch_Coll.
		iTween.ScaleTo(GameObject.Find("Syrup_In_Spoon"), iTween.Hash("x", 0.6000001f, "y", 1.65f, "time", 1.5, "easetype", iTween.EaseType.linear, "islocal", true));
		elnerex.click();
        elnerex.particles_3();
        GameObject.Find("Hit_1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Hit_3").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Libs1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Libs2").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(1.5f);
		iTween.MoveTo(GameObject.Find("Syrup_Rotate"), iTween.Hash("x", 11.886f,"y",-1.66f, "time", 1.5, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(1.5f);
		// Adding Drag and re-enabling the collider lets the player drag the spoon into the trigger
		// that Spoon_Coll watches; Spoon_Coll removes this Drag again on contact.
		GameObject.Find("Spoon_Btn").AddComponent<Drag>();	
		GameObject.Find("Spoon_Btn").GetComponent<BoxCollider>().enabled =true;
		elnerex.click();
        elnerex.particles_3();
        GameObject.Find("Hit_1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Hit_3").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Libs1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Libs2").GetComponent<ParticleSystem>().Play();
	}

	/// <summary>
	/// Both values are stored before LoadScene, because a single-mode load unloads this scene
	/// together with this component.
	/// </summary>
	IEnumerator Next()
	{
			yield return new WaitForSeconds(.1f);
        elnerex.click();
		GameManager.Instance.general=1;
        LoadingScene.SceneNumber = 1;
        SceneManager.LoadScene("LoadingScene");
	}

	/// <summary>
	/// Plays the entrance and, about 7.5 s after Start (0.1 + 2.7 + 0.1 + 3.6 + 0.01 + 0.01 + 1),
	/// enables Thormameter_Btn. If ch is not 1 to 4, no character is shown or swapped, but the
	/// doors, sounds and button unlock still run.
	/// </summary>
	IEnumerator Ch_Comes()
	{
		yield return new WaitForSeconds(0.1f);
        if (GameManager.Instance.ch == 1)
        {
            Character_1_C.SetActive(true);
        }
        if (GameManager.Instance.ch == 2)
        {
            Character_2_C.SetActive(true);
		}
		if (GameManager.Instance.ch == 3)
		{
			Character_3_C.SetActive(true);
		}
		if (GameManager.Instance.ch == 4)
		{
			Character_4_C.SetActive(true);
		}
		// D and up swap renderers for the time the doors are open and are switched back once the
		// walk ends.
		GameObject.Find("D").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("up").GetComponent<SpriteRenderer>().enabled=true;
		// Arrow loops down to y = -0.32 every 0.3 s while the doors open; after the 2.7 s wait a
		// 0.7 s tween targets y = -0.1.
		iTween.MoveTo(GameObject.Find("Arrow"), iTween.Hash("y",-.32f, "time", .3, "easetype", iTween.EaseType.linear, "islocal", true,"looptype",iTween.LoopType.loop));
		GameObject.Find("lift_s").GetComponent<AudioSource>().Play();
		// Both doors shrink to x scale 0 over 2.7 s, and the lift sound stops when the matching
		// wait ends.
		iTween.ScaleTo(GameObject.Find("lift _door_left"), iTween.Hash("x", 0,  "time", 2.7, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.ScaleTo(GameObject.Find("lift _door_right"), iTween.Hash("x", 0f,"time", 2.7, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(2.7f);
		iTween.MoveTo(GameObject.Find("Arrow"), iTween.Hash("y",-.1f, "time", .7, "easetype", iTween.EaseType.linear, "islocal", true));
		GameObject.Find("lift_s").GetComponent<AudioSource>().Stop();
		// Legs and Head animate only during the 3.6 s walk, in which Side_View_come moves and
		// scales to 1 at the same time.
		GameObject.Find("Legs").GetComponent<Animator>().enabled=true;
		GameObject.Find("Head").GetComponent<Animator>().enabled=true;
		yield return new WaitForSeconds(.1f);
		GameObject.Find("walk_s").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Side_View_come"), iTween.Hash("x", -3.22f,"y", -1.81f, "time", 3.6f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.ScaleTo(GameObject.Find("Side_View_come"), iTween.Hash("x", 1,  "y", 1f, "time", 3.6f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(3.6f);
		// The doors close back to x scales 1.2 and 1.3; this coroutine does not wait for that
		// tween to finish.
		iTween.ScaleTo(GameObject.Find("lift _door_left"), iTween.Hash("x", 1.2f,  "time", 2.7, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.ScaleTo(GameObject.Find("lift _door_right"), iTween.Hash("x", 1.3f,"time", 2.7, "easetype", iTween.EaseType.linear, "islocal", true));
		GameObject.Find("D").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("up").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("walk_s").GetComponent<AudioSource>().Stop();
		GameObject.Find("Legs").GetComponent<Animator>().enabled=false;
		GameObject.Find("Head").GetComponent<Animator>().enabled=false;
		yield return new WaitForSeconds(.01f);
		// Animators keep their last pose when disabled, so both legs are snapped to z = 0 to
		// remove any mid-stride angle.
		iTween.RotateTo(GameObject.Find("leg_left"), iTween.Hash("z",0, "time", .01, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.RotateTo(GameObject.Find("leg_right"), iTween.Hash("z",0, "time", .01, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds(.01f);
		

		// The walking object is replaced by the seated version for the same ch value.
		if (GameManager.Instance.ch == 1)
        {
			Character_1_C.SetActive(false);
			Ch_Boy_1.SetActive(true);
		}
		if (GameManager.Instance.ch == 2)
        {
			Character_2_C.SetActive(false);
			Ch_Boy_2.SetActive(true);
		}
		if (GameManager.Instance.ch == 3)
		{
			Character_3_C.SetActive(false);
			Ch_Girl_1.SetActive(true);
		}
		if (GameManager.Instance.ch == 4)
		{
			Character_4_C.SetActive(false);
			Ch_Girl_2.SetActive(true);
		}
		Wounds.SetActive(true);
		yield return new WaitForSeconds(1);
		// The first step becomes available: Thormameter_Btn pulses to 1.2 and its tk2dButton is
		// enabled.
		iTween.ScaleTo(GameObject.Find("Thormameter_Btn"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", .3, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
		GameObject.Find("Thormameter_Btn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Tissue_Box").GetComponent<SpriteRenderer>().enabled=true;
		// Order 300 is below the 330 later given to Bp_Machine_Check and Tissue_Box.
		GameObject.Find("Tissue_Box_Door_Btn").GetComponent<SpriteRenderer>().sortingOrder=300;
		
	}
}
