/*
 * Collects germs with Tusor_Back. On each germ-tagged contact it waits 0.1 s, plays a sound,
 * disables the germ's collider and drops the germ to y -7.07 over 3.7 s. The fifth germ disables
 * this collider, removes dragging from Tusor_Inside, sends it out of view and enables a pulsing
 * Blade_Btn.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using ralsanix;
using UnityEngine.UI;

public class Tusor_Collider : MonoBehaviour {

    public int count;

	void Start () {
	
	}
	
	void Update () {
	
	}

    IEnumerator OnTriggerEnter(Collider col)
    {
        yield return new WaitForSeconds(0.1f);

        if (this.gameObject.name == "Tusor_Back")
        {
            if (col.gameObject.tag == "germs")
            {
                GameObject.Find("ach_s").GetComponent<AudioSource>().Play();

                // Disabled before counting, so each germ adds only one.
                col.gameObject.GetComponent<BoxCollider>().enabled = false;

                iTween.MoveTo(col.gameObject, iTween.Hash("y", -7.07f, "time", 3.7f, "easetype", iTween.EaseType.linear));

                count++;

                // Sits inside the germ branch, so only a germ contact can end the step.
                if (count ==5)
                {
                    this.gameObject.GetComponent<BoxCollider>().enabled = false;

                    Destroy(GameObject.Find("Tusor_Inside").GetComponent<Drag>());
                    iTween.MoveTo(GameObject.Find("Tusor_Inside"), iTween.Hash("x", -180.07f, "y", -2.34f,"time",1.5f,"easetype",iTween.EaseType.linear));

                    iTween.ScaleTo(GameObject.Find("Blade_Btn"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
                    GameObject.Find("Blade_Btn").GetComponent<tk2dButton>().enabled = true;
                }
            }
        }
    }
}
