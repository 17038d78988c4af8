/*
 * Counts germs knocked out by a shooter trigger: shoot_right reacts to "germs" and shoot_left to
 * "germs1", and each hit hides the germ and plays shoot_p. Five right-side hits hide Right_Ears_D,
 * show the Torch and enable torch_left's collider, which Torch_Ear reacts to. Five left-side hits
 * hide Left_Ears_D, swap lip2_ch for lip_ch and bounce Next_Btn in. Both sides finish by
 * deactivating Ear.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Right_Shoots : MonoBehaviour
{

    /// <summary>
    /// Assigned in the inspector and turned off when either side reaches five hits.
    /// </summary>
    public GameObject Ear;
    /// <summary>
    /// Both branches share this counter, but one instance matches only one of the two names, so in
    /// practice it counts a single side.
    /// </summary>
    int count;
    void Start () {

    }
	
	
	void Update () {
		
	}

    IEnumerator OnTriggerEnter(Collider col)
    {
        yield return new WaitForSeconds(0.1f);
        if (gameObject.name == "shoot_right" && col.gameObject.tag == "germs")
        {
            GameObject.Find("shoot_p").GetComponent<ParticleSystem>().Play();
            ralsanix.elnerex.click();
            // The germ stays in the scene, but with its sprite and collider off it cannot be seen
            // or counted again.
            col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            count++;
            if (count == 5)
            {
                yield return new WaitForSeconds(0.1f);
                GameObject.Find("Right_Ears_D").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("Torch").GetComponent<SpriteRenderer>().enabled = true;
                yield return new WaitForSeconds(0.1f);
                GameObject.Find("torch_left").GetComponent<BoxCollider>().enabled = true;
                // Reset to zero once the right side completes.
                count = 0;
                Ear.SetActive(false);
                Debug.Log("germ");
            }
            
        }


        if (gameObject.name == "shoot_left" && col.gameObject.tag == "germs1")
        {
            GameObject.Find("shoot_p").GetComponent<ParticleSystem>().Play();
            col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            ralsanix.elnerex.click();
            count++;
            if (count == 5)
            {
                yield return new WaitForSeconds(0.1f);
                GameObject.Find("Left_Ears_D").GetComponent<SpriteRenderer>().enabled = false;
                yield return new WaitForSeconds(0.1f);
                GameObject.Find("torch_left").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("lip2_ch").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("lip_ch").GetComponent<SpriteRenderer>().enabled = true;
                yield return new WaitForSeconds(0.1f);
                // Local move to (-4.02, -2.5) over 3.6 s with a bouncing ease.
                iTween.MoveTo(GameObject.Find("Next_Btn"), iTween.Hash("x", -4.02f, "y", -2.5f, "time", 3.6f, "easetype", iTween.EaseType.easeOutBounce, "islocal", true));
                yield return new WaitForSeconds(0.1f);
                Ear.SetActive(false);
                Debug.Log("germ.........");
            }
        }
    }

    /// <summary>
    /// Waits 0.1 s, then calls two ralsanix.elnerex methods and plays four effects found by name.
    /// It runs only when passed to StartCoroutine.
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
