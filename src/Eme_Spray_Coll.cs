/*
 * Counts tagged objects that enter the spray_box trigger and plays a shared burst of particles and
 * sound for each one. On the fourth, it shuts the trigger, sends Spray_Bottle away with iTween and
 * makes Green_Box a pulsing, clickable tk2dButton.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Eme_Spray_Coll : MonoBehaviour
{
    /// <summary>
    /// Counts handled objects tagged "1". It is public, so its starting value comes from the
    /// inspector, and the finish step needs it to equal exactly 4.
    /// </summary>
    public int count;
    void Start()
    {

    }


    void Update()
    {

    }
    /// <summary>
    /// Unity runs this trigger handler as a coroutine. The 0.1 s wait delays all the work, and only
    /// an object named spray_box reacts at all.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider col)
    {
        yield return new WaitForSeconds(0.1f);
        if(gameObject.name== "spray_box")
        {

            if (col.gameObject.tag == "1")
            {
                // Turning off the entering object's collider means each object is counted once and
                // fades once. Its alpha drops by 0.3 (1 becomes 0.7) and its RGB is reset to
                // white.
                col.gameObject.GetComponent<BoxCollider>().enabled = false;
                iTween.ScaleTo(col.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
                col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, col.gameObject.GetComponent<SpriteRenderer>().color.a -0.3f);
                GameObject.Find("spray_p").GetComponent<ParticleSystem>().Play();
                GameObject.Find("Hit_1").GetComponent<ParticleSystem>().Play();
                GameObject.Find("Hit_2").GetComponent<ParticleSystem>().Play();
                GameObject.Find("Hit_3").GetComponent<ParticleSystem>().Play();
                GameObject.Find("Hit_4").GetComponent<ParticleSystem>().Play(); 
                GameObject.Find("Libs1").GetComponent<ParticleSystem>().Play();
                GameObject.Find("Libs2").GetComponent<ParticleSystem>().Play();
                ralsanix.elnerex.click(); GameObject.Find("ach_s").GetComponent<AudioSource>().Play();
                count++;
            }
            // This check runs after every entry, not only tagged ones. Disabling this object's
            // collider straight away stops further entries, so the finish runs once.
            if(count==4)
            {
                gameObject.GetComponent<BoxCollider>().enabled = false;
                yield return new WaitForSeconds(3f);
                Destroy(GameObject.Find("Spray_Bottle").GetComponent<Drag>());
                // When the 1.5 s world-space move ends, iTween sends the message Shower to this
                // object.
                iTween.MoveTo(GameObject.Find("Spray_Bottle"), iTween.Hash("x", -100.07f, "y", -2.34f, "time", 01.5f, "easetype", iTween.EaseType.linear,
                    "oncomplete", "Shower", "oncompletetarget", gameObject));
                iTween.ScaleTo(GameObject.Find("Green_Box"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
                GameObject.Find("Green_Box").GetComponent<tk2dButton>().enabled = true;
               

            }
        }


    }
}
