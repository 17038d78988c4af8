/*
 * Drives the ear treatment scene. Start fixes the camera aspect, shows the top banner, sets four
 * hint sprites bobbing and starts Ch_Comes. Ch_Comes plays the lift arrival for the character
 * chosen in GameManager.Instance.ch, then enables the first tool. Tusor_Btn, Cotton_Bud and
 * Torch_Btn are timed tool sequences: each hides its hint, disables its own button, animates the
 * tool into place and enables the colliders the next step needs. Their waits mostly equal the 1.5
 * s tween times, so each stage starts as the previous tween ends, and Next records the ear step
 * and loads LoadingScene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using ralsanix;
using UnityEngine.UI;

public class Ears_Scene : MonoBehaviour {

    /// <summary>
    /// Walking versions of characters 1 to 4; Ch_Comes shows the one matching
    /// GameManager.Instance.ch during the lift arrival.
    /// </summary>
    public GameObject Character_1_C, Character_2_C, Character_3_C, Character_4_C;
    /// <summary>
    /// Replace the matching walking character once it arrives, in the same 1 to 4 order.
    /// </summary>
    public GameObject Ch_Boy_1, Ch_Boy_2, Ch_Girl_1, Ch_Girl_2;
    /// <summary>
    /// Enabled after the arrival whatever character value is set.
    /// </summary>
    public GameObject Wounds;

    void Start () {

        // Forces a 3:2 view, width 1.5 times height, whatever the screen shape.
        Camera.main.aspect = 1.5f;

        ElneRex.ShowAddBanner(ElneRex.BannerPosition.TOP);

        StartCoroutine(Ch_Comes());

        // Each hint moves to its given local position in 0.6 s and back; pingPong repeats this
        // without end.
        iTween.MoveTo(GameObject.Find("H_To"), iTween.Hash("x", 3.18f, "y", -0.44f, "time", 0.6f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("H_Tu"), iTween.Hash("x", 2.93f, "y", -1.62f, "time", 0.6f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("H_D"), iTween.Hash("x", -2.47f, "y", 0.4f, "time", 0.6f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("H_B"), iTween.Hash("x", -2.5f, "y", -1.24f, "time", 0.6f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
    }

    void Update () {

	}

    /// <summary>
    /// Hides the H_Tu hint and disables Tusor_Btn first, so a second press cannot restart the
    /// sequence while it plays.
    /// </summary>
    IEnumerator Tusor_Btn()
    {
        yield return new WaitForSeconds(0.1f);

        StartCoroutine(Particle());

        GameObject.Find("H_Tu").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Tusor_Btn").GetComponent<tk2dButton>().enabled = false;

        yield return new WaitForSeconds(0.1f);

        // Each 1.5 s wait below equals the tween before it, so Tusor_Remove only starts growing
        // after the button has arrived.
        iTween.MoveTo(GameObject.Find("Tusor_Btn"), iTween.Hash("x", 2.72f, "y",-1.56 ,"time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));                

        yield return new WaitForSeconds(1.5f);

        // Raises these sprites above lower orders such as Close_Door at 300, so they draw in front
        // of it.
        GameObject.Find("Tusar_Back").GetComponent<SpriteRenderer>().sortingOrder = 302;
        GameObject.Find("Tusar_Front").GetComponent<SpriteRenderer>().sortingOrder = 315;

        iTween.ScaleTo(GameObject.Find("Tusor_Remove"), iTween.Hash("x", 1f, "y", 1f, "time", 1.5f, "easetype", iTween.EaseType.linear,"islocal",true));
        iTween.MoveTo(GameObject.Find("Tusor_Remove"), iTween.Hash("x", 2.35f, "y",-2.17 ,"time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));

        yield return new WaitForSeconds(1.5f);

        // Moves the button back out to x 3.21 once the removal tween has finished.
        iTween.MoveTo(GameObject.Find("Tusor_Btn"), iTween.Hash("x", 3.21f, "y", -1.691,"time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));

        StartCoroutine(Particle());
    }

    /// <summary>
    /// Opens Close_Door, brings Cotton_Buds out in front of it, then closes the door and enables
    /// the two dust targets.
    /// </summary>
    IEnumerator Cotton_Bud()
    {
        yield return new WaitForSeconds(0.1f);

        StartCoroutine(Particle());

        GameObject.Find("H_B").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Close_Door").GetComponent<tk2dButton>().enabled = false;

        yield return new WaitForSeconds(0.1f);

        // An x scale of -1 mirrors the door about its pivot over 1.5 s; it returns to 1 below.
        iTween.ScaleTo(GameObject.Find("Close_Door"), iTween.Hash("x", -1f, "time", 1.5f, "easetype", iTween.EaseType.linear,"islocal",true));

        yield return new WaitForSeconds(1.5f);

        // Order 307 draws the bud above Close_Door, which Ch_Comes set to 300.
        GameObject.Find("Cotton_Buds").GetComponent<SpriteRenderer>().sortingOrder =307;
        iTween.ScaleTo(GameObject.Find("Cotton_Buds"), iTween.Hash("x", 2f, "y", 2f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("Cotton_Buds"), iTween.Hash("x", -4.01f, "y",-2.19 ,"time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.RotateTo(GameObject.Find("Cotton_Buds"), iTween.Hash("z", -90f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));

        yield return new WaitForSeconds(1.5f);

        iTween.ScaleTo(GameObject.Find("Close_Door"), iTween.Hash("x", 1f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));

        // The dust colliders are enabled only now, so their triggers can start only after the bud
        // is in place.
        GameObject.Find("Dust_Right").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("Dust_Left").GetComponent<BoxCollider>().enabled = true;

        StartCoroutine(Particle());
    }

    /// <summary>
    /// Same pattern as Tusor_Btn: hide the hint, disable the button, slide it in, animate Torch,
    /// then enable torch_right's collider.
    /// </summary>
    IEnumerator Torch_Btn()
    {
        yield return new WaitForSeconds(0.1f);

        StartCoroutine(Particle());

        GameObject.Find("H_To").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Torch_Btn").GetComponent<tk2dButton>().enabled = false;

        yield return new WaitForSeconds(0.1f);
        iTween.MoveTo(GameObject.Find("Torch_Btn"), iTween.Hash("x", 3.19f, "y",-0.88f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));

        yield return new WaitForSeconds(1.5f);

        // 307, as for the bud, so the torch draws above the door.
        GameObject.Find("Torch").GetComponent<SpriteRenderer>().sortingOrder = 307;
        iTween.MoveTo(GameObject.Find("Torch"), iTween.Hash("x", 2.92f, "y", -2.23f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.ScaleTo(GameObject.Find("Torch"), iTween.Hash("x", 1f, "y", 1.0, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));

        yield return new WaitForSeconds(1.5f);

        iTween.MoveTo(GameObject.Find("Torch_Btn"), iTween.Hash("x", 4.104f, "y", -0.88f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));

        GameObject.Find("torch_right").GetComponent<BoxCollider>().enabled = true;

        StartCoroutine(Particle());
    }

    /// <summary>
    /// Shared burst: a 0.1 s delay, then click and particles_3, then Hit_1, Hit_3, Libs1 and Libs2.
    /// </summary>
    IEnumerator Particle()
    {
        yield return new WaitForSeconds(0.1f);


            elnerex.click();
            elnerex.particles_3();
            GameObject.Find("Hit_1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Hit_3").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Libs1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Libs2").GetComponent<ParticleSystem>().Play();
    }

    /// <summary>
    /// Sets GameManager.Instance.ear and LoadingScene.SceneNumber to 1 before LoadScene, so both
    /// values are in place when the scene switches.
    /// </summary>
    IEnumerator Next()
    {
        yield return new WaitForSeconds(0.1f);
        GameManager.Instance.ear = 1;
        elnerex.click();
        LoadingScene.SceneNumber = 1;
        SceneManager.LoadScene("LoadingScene");
    }

    /// <summary>
    /// Opens the lift doors over 2.7 s and walks the chosen character in over 3.6 s with Legs and
    /// Head animated. Then it closes the doors and replaces the walking figure with its seated
    /// version.
    /// </summary>
    IEnumerator Ch_Comes()
    {
        yield return new WaitForSeconds(0.1f);

        // Separate ifs on ch: a value outside 1 to 4 activates no character here or below, yet
        // Wounds and the first tool are still enabled.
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

        // Swaps the D and up sprites and loops the Arrow to y -0.32 every 0.3 s while the lift
        // runs; both sprites are swapped back after the walk.
        GameObject.Find("D").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("up").GetComponent<SpriteRenderer>().enabled = true;

        iTween.MoveTo(GameObject.Find("Arrow"), iTween.Hash("y", -0.32f, "time", 0.3f, "easetype", iTween.EaseType.linear,"islocal",true,"looptype",iTween.LoopType.loop));

        GameObject.Find("lift_s").GetComponent<AudioSource>().Play();

        // An x scale of 0 collapses both doors sideways to open them; the 2.7 s wait below matches
        // this tween.
        iTween.ScaleTo(GameObject.Find("lift _door_left"),iTween.Hash("x",0f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
        iTween.ScaleTo(GameObject.Find("lift _door_right"),iTween.Hash("x",0f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));

        yield return new WaitForSeconds(2.7f);

        iTween.MoveTo(GameObject.Find("Arrow"), iTween.Hash("y", -0.1f, "time", 0.7f, "easetype", iTween.EaseType.linear, "islocal", true));

        GameObject.Find("lift_s").GetComponent<AudioSource>().Stop();

        // The animators run only during the 3.6 s walk and are disabled again below.
        GameObject.Find("Legs").GetComponent<Animator>().enabled = true;
        GameObject.Find("Head").GetComponent<Animator>().enabled = true;

        yield return new WaitForSeconds(0.1f);

        GameObject.Find("walk_s").GetComponent<AudioSource>().Play();

        iTween.MoveTo(GameObject.Find("Side_View_come"),iTween.Hash("x",-3.22f,"y",-1.81f,"time",3.6f,"easetype",iTween.EaseType.linear,"islocal",true));
        iTween.ScaleTo(GameObject.Find("Side_View_come"),iTween.Hash("x",1f,"y",1f,"time",3.6f,"easetype",iTween.EaseType.linear,"islocal",true));

        yield return new WaitForSeconds(3.6f);

        // Scaling the doors back out to 1.3 closes them.
        iTween.ScaleTo(GameObject.Find("lift _door_left"), iTween.Hash("x", 1.3f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.ScaleTo(GameObject.Find("lift _door_right"), iTween.Hash("x", 1.3f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));

        GameObject.Find("D").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("up").GetComponent<SpriteRenderer>().enabled = false;

        GameObject.Find("walk_s").GetComponent<AudioSource>().Stop();
        GameObject.Find("Legs").GetComponent<Animator>().enabled = false;
        GameObject.Find("Head").GetComponent<Animator>().enabled = false;

        yield return new WaitForSeconds(0.01f);

        // With the animators off the legs would keep their last pose, so zero z rotation resets
        // them before the swap.
        iTween.RotateTo(GameObject.Find("leg_left"), iTween.Hash("z", 0.0f, "time", 0.01f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.RotateTo(GameObject.Find("leg_right"), iTween.Hash("z", 0.0f, "time", 0.01f, "easetype", iTween.EaseType.linear, "islocal", true));

        yield return new WaitForSeconds(0.01f);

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

            // Runs for every ch value; 1 s later the Tusor button, its hint and the bud sprite
            // become usable.
            Wounds.SetActive(true);

            yield return new WaitForSeconds(1f);

            GameObject.Find("Tusor_Btn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("H_Tu").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Cotton_Buds").GetComponent<SpriteRenderer>().enabled = true;
            // Order 300 keeps Close_Door below the 302, 307 and 315 orders used by the tool
            // sequences.
            GameObject.Find("Close_Door").GetComponent<SpriteRenderer>().sortingOrder = 300;
    }

}
