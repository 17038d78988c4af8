/*
 * Plays a timed reception scene for one of four characters, chosen by the select value. Start
 * shows the chosen character's entry figure along with its name, gender tick and age objects, then
 * launches Start_Action. That coroutine opens the lift doors and walks the figure in. It then
 * closes the doors and reveals the form fields one at a time. Next it swaps the entry figure for
 * its matching _M figure and walks that figure out while the doors open and then close. Every step
 * looks up scene objects by name through GameObject.Find, so renaming or removing one (note the
 * space in "lift _door_left") throws and stops the sequence at that step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Receiption_Scene : MonoBehaviour
{

    /// <summary>
    /// Picks which of the four character sets is used; Start and Start_Action both branch on it,
    /// and a value outside 1 to 4 matches no branch, so nothing is shown or swapped.
    /// </summary>
    int select;
    public GameObject Form;
    /// <summary>
    /// Each _C object is shown at the start and swapped for its _M partner before the exit walk.
    /// </summary>
    public GameObject Character_1_C;
    public GameObject Character_1_M;
    public GameObject Character_2_C;
    public GameObject Character_2_M;
    public GameObject Character_3_C;
    public GameObject Character_3_M;
    public GameObject Character_4_C;
    public GameObject Character_4_M;

    public GameObject Character_1_Name;
    public GameObject Character_2_Name;
    public GameObject Character_3_Name;
    public GameObject Character_4_Name;

    /// <summary>
    /// Tick_Male goes with selections 1 and 2, Tick_FeMale with 3 and 4.
    /// </summary>
    public GameObject Tick_Male;
    public GameObject Tick_FeMale;

    public GameObject Boy_1_Age;
    public GameObject Boy_2_Age;
    public GameObject Girl_1_Age;
    public GameObject Girl_2_Age;


    void Start()
    {
        // Fixed at 4, so only the last branch runs, showing Character_4_C, its name, the female
        // tick and Girl_2_Age.
        select = 4;
        if(select == 1)
        {
          Character_1_C.SetActive(true);
          Debug.Log("Harry");
          Character_1_Name.SetActive(true);
          Tick_Male.SetActive(true); 
          Boy_1_Age.SetActive(true); 
        }
        if(select == 2)
        {
          Character_2_C.SetActive(true);
           Debug.Log("Jack");
           Character_2_Name.SetActive(true);
            Tick_Male.SetActive(true); 
             Boy_2_Age.SetActive(true); 
        } 
        if(select == 3)
        {
          Character_3_C.SetActive(true);
          Debug.Log("Kathrene");
           Character_3_Name.SetActive(true);
            Tick_FeMale.SetActive(true);  
            Girl_1_Age.SetActive(true); 
        }
        if(select == 4)
        {
          Character_4_C.SetActive(true);
          Debug.Log("Nancy");
            Character_4_Name.SetActive(true);
            Tick_FeMale.SetActive(true);    
            Girl_2_Age.SetActive(true);       
        }
        // The sequence runs as a coroutine so its waits do not block the frame loop.
        StartCoroutine(Start_Action());
    }

    // Update is called once per frame
    void Update()
    {

    }

    IEnumerator Start_Action()
    {
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("lift_s").GetComponent<AudioSource>().Play();

        // Scaling local x to 0 over 2.7 s opens the doors, and the 2.7 s wait below stops the lift
        // sound exactly when they are open.
        iTween.ScaleTo(GameObject.Find("lift _door_left"), iTween.Hash("x", 0f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.ScaleTo(GameObject.Find("lift _door_right"), iTween.Hash("x", 0f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(2.7f);
        GameObject.Find("lift_s").GetComponent<AudioSource>().Stop();
        // The Animators run only while the figure walks and are turned off again at the end of the
        // walk.
        GameObject.Find("Legs").GetComponent<Animator>().enabled = true;
        GameObject.Find("Head").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("walk_s").GetComponent<AudioSource>().Play();
        // The move and the grow both take 3.6 s, and the waits of 1 s plus 2.6 s add up to 3.6 s,
        // so the walk sound and animators stop as the figure arrives.
        iTween.MoveTo(GameObject.Find("Side_View_come"), iTween.Hash("x", -0.07f, "y", -1.59f, "time", 3.6f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.ScaleTo(GameObject.Find("Side_View_come"), iTween.Hash("x", 1f, "y", 1f, "time", 3.6f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1f);
        // The doors start closing 1 s into the walk, while the figure is still moving.
        iTween.ScaleTo(GameObject.Find("lift _door_left"), iTween.Hash("x", 1f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.ScaleTo(GameObject.Find("lift _door_right"), iTween.Hash("x", 1f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));

        yield return new WaitForSeconds(2.6f);
        GameObject.Find("walk_s").GetComponent<AudioSource>().Stop();
        GameObject.Find("Legs").GetComponent<Animator>().enabled = false;
        GameObject.Find("Head").GetComponent<Animator>().enabled = false;
        yield return new WaitForSeconds(0.01f);


        // Rotating both legs to local z = 0 sets them straight once the walk animation is frozen.
        iTween.RotateTo(GameObject.Find("leg_left"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.RotateTo(GameObject.Find("leg_right"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1f);
        GameObject.Find("hand_receiption").GetComponent<Animator>().enabled = true;
        Form.SetActive(true);
        yield return new WaitForSeconds(1f);
        // The name, age and tick appear in that order, 2 s apart.
        GameObject.Find("ch_name").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(2f);
        GameObject.Find("ch_age").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(2f);
        GameObject.Find("Tick").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(2f);

        yield return new WaitForSeconds(1f);
        // This must use the same select value as Start so the visible _C figure is the one hidden.
        if (select == 1)
        {
            Character_1_C.SetActive(false);
            Character_1_M.SetActive(true);
        }
        if (select == 2)
        {
            Character_2_C.SetActive(false);
            Character_2_M.SetActive(true);
        }
        if (select == 3)
        {
            Character_3_C.SetActive(false);
            Character_3_M.SetActive(true);
        }
        if (select == 4)
        {
            Character_4_C.SetActive(false);
            Character_4_M.SetActive(true);
        }
        yield return new WaitForSeconds(1f);
        GameObject.Find("walk_s").GetComponent<AudioSource>().Play();
        GameObject.Find("Legs_m").GetComponent<Animator>().enabled = true;
        GameObject.Find("Head_m").GetComponent<Animator>().enabled = true;
        // The exit walk takes 3.6 s, and the doors open in parallel over a shorter 2.7 s.
        iTween.MoveTo(GameObject.Find("Side_View_move"), iTween.Hash("x", -4.33f, "y", -0.33f, "time", 3.6f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.ScaleTo(GameObject.Find("Side_View_move"), iTween.Hash("x", 0.64f, "y", 0.64f, "time", 3.6f, "easetype", iTween.EaseType.linear, "islocal", true));

        iTween.ScaleTo(GameObject.Find("lift _door_left"), iTween.Hash("x", 0f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.ScaleTo(GameObject.Find("lift _door_right"), iTween.Hash("x", 0f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(3.6f);
        GameObject.Find("Legs_m").GetComponent<Animator>().enabled = false;
        GameObject.Find("Head_m").GetComponent<Animator>().enabled = false;
        yield return new WaitForSeconds(0.1f);
        iTween.RotateTo(GameObject.Find("leg_left"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.RotateTo(GameObject.Find("leg_right"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1f);
        // The walk sound stops 1.1 s after the walk ends, and the closing doors are not awaited,
        // so the coroutine finishes while they are still moving.
        GameObject.Find("walk_s").GetComponent<AudioSource>().Stop();
        iTween.ScaleTo(GameObject.Find("lift _door_left"), iTween.Hash("x", 1f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.ScaleTo(GameObject.Find("lift _door_right"), iTween.Hash("x", 1f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));

    }
}
