/*
 * Cleans two targets tagged mail with the object named Cotton_Buds (1). On each trigger contact it
 * waits 0.1 s, plays sound and hit particles, swaps two lip sprites and fades the target by 0.1
 * alpha. A target that fades out adds one to count. At two finished targets, dragging is removed
 * from Cotton_Buds, the bud slides away and the torch step is unlocked.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using ralsanix;
using UnityEngine.UI;

public class Cotton_Bud_Ears : MonoBehaviour {
    /// <summary>
    /// Number of targets faded out; reaching 2 ends the step.
    /// </summary>
    int count;

	void Start () {

	}
	
	void Update () {
	
	}

    /// <summary>
    /// Returning IEnumerator makes Unity run this as a coroutine, so the 0.1 s wait delays every
    /// check below.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider col)
    {
        yield return new WaitForSeconds(0.1f);
        if (this.gameObject.name == "Cotton_Buds (1)")
        {
            if (col.gameObject.tag == "mail")
            {
               

                elnerex.click();
                GameObject.Find("ach_s").GetComponent<AudioSource>().Play();

                GameObject.Find("Hit_1").GetComponent<ParticleSystem>().Play();
                GameObject.Find("Hit_2").GetComponent<ParticleSystem>().Play();

                GameObject.Find("lip3_ch").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("lip2_ch").GetComponent<SpriteRenderer>().enabled = false;

                // Uses the target's alpha before it is lowered: a target at 0.6 gives the bud
                // 0.65, then drops to 0.5.
                this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, col.gameObject.GetComponent<SpriteRenderer>().color.a + 0.05f);
                col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, col.gameObject.GetComponent<SpriteRenderer>().color.a - 0.1f);
                
                // At alpha 0 or below the target is finished: its collider goes off, so it adds to
                // count only once, also when several contacts were still waiting.
                if (col.gameObject.GetComponent<BoxCollider>().enabled && col.gameObject.GetComponent<SpriteRenderer>().color.a <= 0)
                {
                    col.gameObject.GetComponent<BoxCollider>().enabled = false;

                    count++;

                    StartCoroutine(Particle());

                }
                
                Debug.Log(count);
            }

            // Checked on every contact of this object, not only mail ones, once two targets are
            // done.
            if (count == 2)
            {
                // Drag is removed from the object found as Cotton_Buds, and this collider is
                // turned off so later contacts cannot start the end sequence again.
                Destroy(GameObject.Find("Cotton_Buds").GetComponent<Drag>());
                this.gameObject.GetComponent<BoxCollider>().enabled = false;
                StartCoroutine(Particle());


                yield return new WaitForSeconds(0.1f);

                // Slides Cotton_Buds down to local y -7 over 1.6 s while the lip sprites swap
                // back.
                iTween.MoveTo(GameObject.Find("Cotton_Buds"), iTween.Hash("y", -7f, "time", 1.6f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("lip3_ch").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("lip2_ch").GetComponent<SpriteRenderer>().enabled = true;

                yield return new WaitForSeconds(1.1f);

                // Shown 1.1 s into the 1.6 s slide: the torch hint and the enabled button open the
                // next step.
                GameObject.Find("H_To").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("Torch_Btn").GetComponent<tk2dButton>().enabled = true;
            }
        }
    }
    /// <summary>
    /// Waits 0.1 s, then plays the click and particles_3 calls and four named particle systems;
    /// started for each finished target and once more at the end.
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
