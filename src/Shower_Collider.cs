/*
 * Rinses foam with the Shower object. On each foam-tagged contact it waits 0.1 s, hides the foam,
 * disables its collider and switches to the clean teeth sprite. At 18 rinsed pieces, dragging is
 * removed, the shower moves away and Injection_Btn is enabled and pulsed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using ralsanix;
using UnityEngine.UI;

public class Shower_Collider : MonoBehaviour {

    /// <summary>
    /// Foam pieces rinsed; each counts once, since its collider is turned off.
    /// </summary>
    public int countt;

	void Start () {

	}
	
	void Update () {

	}
    private IEnumerator OnTriggerEnter(Collider col)
    {
        yield return new WaitForSeconds(0.1f);
        if (this.gameObject.name == "Shower")
        {
            if (col.gameObject.tag == "foam")
            {
                col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
                col.gameObject.GetComponent<BoxCollider>().enabled = false;

                GameObject.Find("Clean_Teeth").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("Pale_teeth").GetComponent<SpriteRenderer>().enabled = false;

                countt++;
            }

            // Checked on any contact of this object once 18 is reached.
            if (countt == 18)
            {
                
                Destroy(this.gameObject.GetComponent<Drag>());
                // x -100.07 sends the shower out of view; oncomplete sends Shower to this object
                // when the move ends.
                iTween.MoveTo(this.gameObject, iTween.Hash("x", -100.07f, "y", -2.34f, "time", 1.5f, "easetype", iTween.EaseType.linear,"oncomplete","Shower","oncompletetarget",this.gameObject));

                iTween.ScaleTo(GameObject.Find("Injection_Btn"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
                GameObject.Find("Injection_Btn").GetComponent<tk2dButton>().enabled = true;
            }
        }
    }
}
