/*
 * Runs the same four-hit sequence as Eme_Spray_Coll, but for the trigger named Cotton_In_Tusor.
 * Each object tagged "1" that enters is faded, scaled and counted with a burst of particles and
 * sound. The fourth one sends Cotton_Tusor to x -80.07 and turns Aid_Box into a pulsing, enabled
 * tk2dButton.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Eme_Tusor_Coll : MonoBehaviour
{ 
    /// <summary>
    /// It is public, so its starting value comes from the inspector. The finish step needs exactly
    /// 4.
    /// </summary>
    public int count;

	void Start () {
		
	}
	
	
	void Update () {
		
	}

    IEnumerator OnTriggerEnter(Collider col)
    {
        yield return new WaitForSeconds(0.1f);
        if (gameObject.name == "Cotton_In_Tusor")
        {

            if (col.gameObject.tag == "1")
            {
                col.gameObject.GetComponent<BoxCollider>().enabled = false;
                iTween.ScaleTo(col.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
                col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, col.gameObject.GetComponent<SpriteRenderer>().color.a - 0.3f);
                // GameObject.Find returns only active objects, matched by name. Each effect object
                // must be active in the scene, or the chained call throws a
                // NullReferenceException.
                GameObject.Find("Libs1").GetComponent<ParticleSystem>().Play();
                GameObject.Find("Libs2").GetComponent<ParticleSystem>().Play();

                GameObject.Find("spray_p").GetComponent<ParticleSystem>().Play();
                GameObject.Find("Hit_1").GetComponent<ParticleSystem>().Play();
                GameObject.Find("Hit_2").GetComponent<ParticleSystem>().Play();
                GameObject.Find("Hit_3").GetComponent<ParticleSystem>().Play();
                GameObject.Find("Hit_4").GetComponent<ParticleSystem>().Play();
                ralsanix.elnerex.click(); GameObject.Find("ach_s").GetComponent<AudioSource>().Play();
                count++;
            }
            if (count == 4)
            {
                gameObject.GetComponent<BoxCollider>().enabled = false;
                // The 3 s wait holds the finish while the effects play. Drag is then destroyed so
                // the cotton can no longer be dragged while iTween moves it.
                yield return new WaitForSeconds(3f);
                Destroy(GameObject.Find("Cotton_Tusor").GetComponent<Drag>());
                iTween.MoveTo(GameObject.Find("Cotton_Tusor"), iTween.Hash("x", -80.07f, "y", -2.34f, "time", 01.5f, "easetype", iTween.EaseType.linear,
                    "oncomplete", "Shower", "oncompletetarget", gameObject));
                // The pingpong loop scales Aid_Box back and forth between its current size and
                // 1.2, each leg taking 0.3 s.
                iTween.ScaleTo(GameObject.Find("Aid_Box"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
                GameObject.Find("Aid_Box").GetComponent<tk2dButton>().enabled = true;


            }
        }

    }
}
