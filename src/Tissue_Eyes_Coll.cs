/*
 * Tracks a tissue being wiped over spots. Each touch of a spot tagged "1" by the object named
 * "Tissue_Clean" hides that spot and bumps a counter. The sixth such touch makes the tissue stop
 * dragging, swaps its sprite, and moves it and the "Tissue" object away over timed waits. It then
 * plays effects, enables the button named by next_Btn and shows the hint "H_I".
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using ralsanix;

/// <summary>
/// Counts tissue hits on spots tagged "1"; after six, retires the tissue, shows the next hint and
/// unlocks the next step's button: the cupboard door in the eyes scene, the spoon in the ward.
/// </summary>
public class Tissue_Eyes_Coll : MonoBehaviour
{
    /// <summary>
    /// Name of the scene object whose tk2dButton is enabled when the wipe finishes; being public,
    /// the Inspector can change it per scene.
    /// </summary>
    public string next_Btn = "CupBoard_Door";

    /// <summary>
    /// Counts hidden spots and is never reset, so only the sixth hit runs the finish; hits after
    /// that take it past 6 without running it again.
    /// </summary>
    int count;
    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Unity runs this trigger message as a coroutine, so the waits below pause only this handler,
    /// not the frame.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider col)
    {
        yield return new WaitForSeconds(0.1f);
        if (gameObject.name == "Tissue_Clean" && col.gameObject.tag == "1")
        {
            // Turning off the spot's collider and sprite keeps one spot from being counted twice.
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            // The lip sprites swap here and are swapped back at the end of the finish.
            GameObject.Find("lip3_ch").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("lip2_ch").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Hit_1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Hit_2").GetComponent<ParticleSystem>().Play();

            count++;
            if (count == 6)
            {
                // Removing the Drag component stops the player from moving the tissue while it
                // animates away.
                Destroy(this.gameObject.GetComponent<Drag>());
                col.gameObject.GetComponent<BoxCollider>().enabled = false;
          

                yield return new WaitForSeconds(0.1f);
                gameObject.GetComponent<SpriteRenderer>().sprite = GameObject.Find("Tissue_Clean_Change").GetComponent<SpriteRenderer>().sprite;

                yield return new WaitForSeconds(0.5f);
                // Each 1.5 s wait that follows matches the length of the move before it, so the
                // steps run one after another.
                iTween.MoveTo(gameObject, iTween.Hash("y", -10.3f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(1.5f);
                iTween.MoveTo(GameObject.Find("Tissue"), iTween.Hash("x", 10f, "y", 0.02f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));

                yield return new WaitForSeconds(1.5f);
                // Not awaited, so the button and hint below appear during its 0.1 s delay.
                StartCoroutine(Particle());
                GameObject.Find(next_Btn).GetComponent<tk2dButton>().enabled = true;
                GameObject.Find("H_I").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("lip3_ch").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("lip2_ch").GetComponent<SpriteRenderer>().enabled = false;
            }

        }
    }



    /// <summary>
    /// After a 0.1 s delay, plays a click, an effect through elnerex and four named particle
    /// systems.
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

}
