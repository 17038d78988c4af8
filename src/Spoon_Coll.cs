/*
 * Plays the feeding step when the spoon reaches the child. OnTriggerEnter is written as a
 * coroutine, and acts only when this object is Spoon_Btn and the other collider is Ch_Coll. It
 * removes the Drag component that Syrup_Btn_Yellow added, moves the spoon to the mouth, swaps the
 * lip sprites, empties Syrup_In_Spoon, and moves the spoon off to x = 10. It then hides every
 * child of sweet and bounces Next_Btn into view.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using ralsanix;
public class Spoon_Coll : MonoBehaviour
{
    /// <summary>
    /// Every child of sweet needs a SpriteRenderer, because the loop below calls GetComponent on
    /// each child without checking for null.
    /// </summary>
    public GameObject sweet;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    IEnumerator OnTriggerEnter(Collider col)
    {
        yield return new WaitForSeconds(0.1f);
        if (gameObject.name == "Spoon_Btn" && col.gameObject.name=="Ch_Coll")
        {
            elnerex.click();
            GameObject.Find("Libs1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Libs2").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Hit_3").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Hit_4").GetComponent<ParticleSystem>().Play();
            // Removing Drag and the collider stops the player from moving the spoon during the
            // animation and keeps a second contact from starting the sequence again.
            Destroy(gameObject.GetComponent<Drag>());
            GetComponent<BoxCollider>().enabled = false;
            // No "islocal" is given here, so these tweens use world coordinates.
            iTween.MoveTo(this.gameObject, iTween.Hash("x", .8f, "y", -.07f, "time", 1.5, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.5f);
			GameObject.Find("lip_ch").GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find("lip2_ch").GetComponent<SpriteRenderer>().enabled=true;
			yield return new WaitForSeconds(1f);
			iTween.ScaleTo(GameObject.Find("Syrup_In_Spoon"), iTween.Hash("x", 0f, "y", 0f, "time", 1.5, "easetype", iTween.EaseType.linear));

			elnerex.click();
            elnerex.particles_3();
            GameObject.Find("Hit_1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Hit_3").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Libs1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Libs2").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds(1f);
			GameObject.Find("lip_ch").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("lip2_ch").GetComponent<SpriteRenderer>().enabled=false;
			yield return new WaitForSeconds(1.9f);
            iTween.MoveTo(this.gameObject, iTween.Hash("x", 10, "y", -.07f, "time", 1.5, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.5f);

            for (int i = 0; i < sweet.transform.GetChildCount();i++)
            {
                sweet.transform.GetChild(i).GetComponent<SpriteRenderer>().enabled = false;
            }
			iTween.MoveTo(GameObject.Find("Next_Btn"), iTween.Hash("x", -4.02f,"y",-2.5f, "time",3.6, "easetype", iTween.EaseType.easeOutBounce, "islocal", true));
        }
    }
}
