/*
 * Handles the magnifier dropped on the standing character. After a 0.1 s delay it checks that
 * Magnifier touched Box_Collider_Stand, locks the magnifier in place and shows the germ sprite. It
 * then zooms both into a close-up and swaps the standing character chosen by
 * GameManager.Instance.ch for its treatment version. Last, it shows Mouth_TreatMent, sends the
 * magnifier away and unlocks a pulsing Tusor_Btn.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using ralsanix;
using UnityEngine.UI;

public class Magnifier_Collider : MonoBehaviour {

    /// <summary>
    /// Standing characters 1 to 4, each hidden when its matching treatment version is shown.
    /// </summary>
    public GameObject Stand_Ch_Boy_1, Stand_Ch_Boy_2, Stand_Ch_Girl_1, Stand_Ch_Girl_2;
    public GameObject TreatMent_Ch_Boy_1, TreatMent_Ch_Boy_2, TreatMent_Ch_Girl_1, TreatMent_Ch_Girl_2;
    public GameObject Mouth_TreatMent;


    void Start () {

	}
	
	void Update () {

	}

    /// <summary>
    /// Runs as a coroutine: the 0.1 s wait comes before the name checks, on every contact.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider col)
    {
        yield return new WaitForSeconds(0.1f);

        if (this.gameObject.name == "Magnifier" && col.gameObject.name == "Box_Collider_Stand")
        {
            elnerex.click();

            GameObject.Find("Lib1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Lib2").GetComponent<ParticleSystem>().Play();

            // Removing Drag, both colliders and the Rigidbody stops further dragging and contacts,
            // so the sequence runs once.
            Destroy(this.gameObject.GetComponent<Drag>());
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;

            Destroy(this.gameObject.GetComponent<Rigidbody>());

            yield return new WaitForSeconds(0.1f);

            // Moves the magnifier to local 0.26, 0.22 over 1.5 s before the germ sprite appears.
            iTween.MoveTo(this.gameObject, iTween.Hash("x", 0.26f, "y", 0.22f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));

            yield return new WaitForSeconds(1.5f);

            GameObject.Find("Lips_Deme_Stand_Ch").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Lips_Demo_Germs_Stand_Ch").GetComponent<SpriteRenderer>().enabled = true;  
            
            // Together with the next wait, the germs stay on show for 3.9 s before the zoom.
            yield return new WaitForSeconds(2.4f);

            yield return new WaitForSeconds(1.5f);

            // The stand grows to 4.6 and the magnifier to 6.5 over the same 1.5 s, which gives the
            // close-up.
            iTween.MoveTo(GameObject.Find("Character_TreatMent_Stand"), iTween.Hash("x",0.35f,"y",-4.01f,"time",1.5f,"easetype",iTween.EaseType.linear,"islocal",true));
            iTween.ScaleTo(GameObject.Find("Character_TreatMent_Stand"), iTween.Hash("x", 4.6f, "y", 4.6f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(GameObject.Find("Magnifier"), iTween.Hash("x", 1.86f, "y", -3.1f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.ScaleTo(GameObject.Find("Magnifier"), iTween.Hash("x", 6.5f, "y", 6.5f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));

            yield return new WaitForSeconds(1.5f);

            // A ch outside 1 to 4 swaps nothing, but Mouth_TreatMent still appears.
            if(GameManager.Instance.ch==1)
            {
                Stand_Ch_Boy_1.SetActive(false);
                TreatMent_Ch_Boy_1.SetActive(true);
            }

            if (GameManager.Instance.ch == 2)
            {
                Stand_Ch_Boy_2.SetActive(false);
                TreatMent_Ch_Boy_2.SetActive(true);
            }

            if (GameManager.Instance.ch == 3)
            {
                Stand_Ch_Girl_1.SetActive(false);
                TreatMent_Ch_Girl_1.SetActive(true);
            }

            if (GameManager.Instance.ch == 4)
            {
                Stand_Ch_Girl_2.SetActive(false);
                TreatMent_Ch_Girl_2.SetActive(true);
            }

            Mouth_TreatMent.SetActive(true);

            elnerex.particles_3();
            GameObject.Find("Lib1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Lib2").GetComponent<ParticleSystem>().Play();

            yield return new WaitForSeconds(0.1f);

            // x -200 moves the magnifier far out of view over 1.5 s.
            iTween.MoveTo(this.gameObject, iTween.Hash("x", -200f, "y", -1.59f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));

            yield return new WaitForSeconds(0.1f);

            GameObject.Find("Tusor_Btn").GetComponent<tk2dButton>().enabled = true;

            // Pulses the button between its current scale and 1.2 every 0.3 s, without end.
            iTween.ScaleTo(GameObject.Find("Tusor_Btn"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
        }
    }
}
