/*
 * Spreads foam with Brush_Inside. On each foam-tagged contact it shows that foam sprite, disables
 * its collider and hides the paste on the brush. After 18 pieces the brush leaves. Through the
 * oncomplete message, Shower then brings the shower in and re-enables every Foam collider, so the
 * rinse can detect them again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using ralsanix;
using UnityEngine.UI;

public class Tooth_Brush_Collider : MonoBehaviour {

    /// <summary>
    /// Foam pieces whose colliders Shower turns back on.
    /// </summary>
    public GameObject[] Foam;
    public int count;

	void Start () {

	}
	
	void Update () {

	}
    private IEnumerator OnTriggerEnter(Collider col)
    {
        yield return new WaitForSeconds(0.1f);
        if (this.gameObject.name == "Brush_Inside")
        {
            if (col.gameObject.tag == "foam")
            {
                GameObject.Find("ach_s").GetComponent<AudioSource>().Play();

                col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
                // Turning the collider off means each piece is counted once.
                col.gameObject.GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("Paste_On_Brush").GetComponent<SpriteRenderer>().enabled = false;

                count++;
            }

            if (count == 18)
            {
                Debug.Log("Brushed");
                Destroy(this.gameObject.GetComponent<Drag>());
                // oncomplete names Shower on this object, so Shower runs once the 1.5 s move ends.
                iTween.MoveTo(this.gameObject, iTween.Hash("x", -120.07f, "y", -2.34f, "time", 1.5f, "easetype", iTween.EaseType.linear,"oncomplete","Shower","oncompletetarget",this.gameObject));
            }
        }
    }

    IEnumerator Shower()
    {
        // Waits a further 1.5 s after the brush move ends before the shower comes in.
        yield return new WaitForSeconds(1.5f);

        iTween.MoveTo(GameObject.Find("Shower"), iTween.Hash("x", 2.68f, "y", -2.26f, "time", 1.5f, "easetype", iTween.EaseType.linear));

        for (int a=0;a<Foam.Length ;a++)
        {
            Foam[a].GetComponent<BoxCollider>().enabled = true;
        }
    }
}
