/*
 * Fades a red-eye spot as cotton held in a tool touches it. Each touch of "Red_Eyes" by the object
 * named "Cotton_In_Tusor" plays effects and lowers the spot's alpha by 0.1. Once alpha reaches
 * zero or below, the spot's collider goes off, dragging stops, and the cotton, tool and cotton
 * button move away. Then "Glass_Check_Btn" is enabled and the hint "H_g" appears.
 */
using UnityEngine;
using System.Collections;
using ralsanix;

public class Tusor_Eyes : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    IEnumerator OnTriggerEnter(Collider col)
    {
        // The 0.1 s wait runs before any check, so every step below happens just after the touch.
        yield return new WaitForSeconds(0.1f);
        if (name == "Cotton_In_Tusor" && col.gameObject.name == "Red_Eyes")
        {
            elnerex.click();
            GameObject.Find("Libs1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Libs2").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Hit_3").GetComponent<ParticleSystem>().Play();

            GameObject.Find("lip3_ch").GetComponent<SpriteRenderer>().enabled = false;
            // Switched back at the end of the finish.
            GameObject.Find("lip2_ch").GetComponent<SpriteRenderer>().enabled = true;


            // RGB is set to white on each hit, so any tint is lost; only alpha changes. Starting
            // from an alpha of 1, it falls by 0.1 on each hit.
            col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, col.gameObject.GetComponent<SpriteRenderer>().color.a - 0.1f);

            if (col.gameObject.GetComponent<SpriteRenderer>().color.a <= 0)
            {
                col.gameObject.GetComponent<BoxCollider>().enabled = false;
                // Drag is taken from "Cotton_Tusor", the object that holds the tool, not from this
                // cotton.
                Destroy(GameObject.Find("Cotton_Tusor").GetComponent<Drag>());
                iTween.MoveTo(GameObject.Find("Cotton_In_Tusor"), iTween.Hash("y", -10f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));

                // The 3.6 s waits outlast the 2 s and 1.5 s moves, leaving a pause after each.
                yield return new WaitForSeconds(3.6f);
                iTween.MoveTo(GameObject.Find("Cotton_Tusor"), iTween.Hash("x", 7f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("Cotton_Btn"), iTween.Hash("x", -12.34f, "y", -1.425, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(3.6f);

               
                StartCoroutine(Particle());
                GameObject.Find("Glass_Check_Btn").GetComponent<tk2dButton>().enabled = true;
                GameObject.Find("H_g").GetComponent<SpriteRenderer>().enabled = true;

                StartCoroutine(Particle());
                GameObject.Find("lip3_ch").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("lip2_ch").GetComponent<SpriteRenderer>().enabled = false;
            }
        }
    }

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
}
