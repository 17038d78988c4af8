/*
 * Counts objects tagged "1" that reach the Tusar_Front trigger. Each one is tweened off downwards,
 * swaps lip2_ch for lip3_ch and starts the Particle burst. After six, Tusor_Remove loses its Drag
 * component and drops away, the lip sprites swap back, and H_B and the Close_Door tk2dButton are
 * enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Tusor_Ears : MonoBehaviour
{

    /// <summary>
    /// Counts tagged entries; reaching six triggers the finish.
    /// </summary>
    int count;
    void Start () {



    }
	
	
	void Update () {
		
	}

    IEnumerator OnTriggerEnter(Collider col)
    {
        yield return new WaitForSeconds(0.1f);
        if (gameObject.name == "Tusar_Front")
        {
            // The click and ach_s sound play for any entering object, tagged or not.
            ralsanix.elnerex.click();
            GameObject.Find("ach_s").GetComponent<AudioSource>().Play();
          
            if(col.gameObject.tag=="1")
            {
                GameObject.Find("Hit_3").GetComponent<ParticleSystem>().Play();
                // The pingpong loop swings this object back and forth between its current angle
                // and z 0, each leg taking 0.6 s.
                iTween.RotateTo(gameObject, iTween.Hash("z", 0f, "time", 0.6f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
                col.gameObject.GetComponent<BoxCollider>().enabled = false;
                // The counter rises only after this 1.5 s wait, so the check below in the same run
                // already sees the new value.
                yield return new WaitForSeconds(1.5f);
                iTween.MoveTo(col.gameObject, iTween.Hash("y", -7f, "time", 3.6f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("lip3_ch").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("lip2_ch").GetComponent<SpriteRenderer>().enabled = false;
                StartCoroutine(Particle());

                count++;
            
            }
           
           // Runs after every entry. Because this object's collider is disabled inside, the finish
           // happens once.
           if(count==6)
            {
                ralsanix.elnerex.click();
                StartCoroutine(Particle());
                Destroy(GameObject.Find("Tusor_Remove").GetComponent<Drag>());
                gameObject.GetComponent<BoxCollider>().enabled = false;
                yield return new WaitForSeconds(0.1f);
                iTween.MoveTo(GameObject.Find("Tusor_Remove"), 
                    iTween.Hash("y", -7f, "time", 1.6f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("lip3_ch").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("lip2_ch").GetComponent<SpriteRenderer>().enabled = true;
                // Waits through most of the 1.6 s drop before showing H_B and enabling Close_Door.
                yield return new WaitForSeconds(1.1f);
                GameObject.Find("H_B").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("Close_Door").GetComponent<tk2dButton>().enabled = true;

            }
            

        }
        
    }

    /// <summary>
    /// Started once per counted entry and once more at the finish. Its own 0.1 s wait lets it
    /// overlap with the caller's waits.
    /// </summary>
    IEnumerator Particle()
    {
        yield return new WaitForSeconds(0.1f);
        ralsanix.elnerex.click();
        ralsanix.elnerex.particles_3();
        GameObject.Find("Hit_1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Hit_3").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Libs1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Libs2").GetComponent<ParticleSystem>().Play();

    }
}
