/*
 * Animates the Torch into an ear when the Torch_Box trigger meets torch_right or torch_left. Each
 * branch removes DragTorch, tweens the torch to that ear and briefly swaps it for the
 * Torch_Right_A or Torch_Left_A sprite. It then parks the torch at (2.92, -2.23) and activates
 * right or left. Only the right branch adds DragTorch back. Right_Shoots later re-shows the Torch
 * sprite and enables the torch_left collider this script checks for.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Torch_Ear : MonoBehaviour
{

    /// <summary>
    /// Inspector-assigned objects, each activated at the end of its matching branch.
    /// </summary>
    public GameObject right, left;
    int count;
    
    /// <summary>
    /// A coroutine trigger handler. Its waits add up to 0.1 + 0.1 + 1.5 + 0.5 + 1.5 = 3.7 s per
    /// run.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider col)
    {
        yield return new WaitForSeconds(0.1f);
        if (gameObject.name == "Torch_Box")
        {

            if (col.gameObject.name == "torch_right")
            {
                ralsanix.elnerex.click();
                GameObject.Find("ach_s").GetComponent<AudioSource>().Play();

                // Disabling the entering collider stops a second entry from restarting the
                // sequence mid-animation.
                col.gameObject.GetComponent<BoxCollider>().enabled = false;

                Destroy(GameObject.Find("Torch").GetComponent<DragTorch>());
                // Destroy takes effect at the end of the frame, so this wait lets DragTorch go
                // before the tweens start.
                yield return new WaitForSeconds(0.1f);
                iTween.MoveTo(GameObject.Find("Torch"), iTween.Hash("x", 1.8f, "y", -1.15f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
                // Tilts the torch to z -73 almost at once while the 1.5 s move runs.
                iTween.RotateTo(GameObject.Find("Torch"), iTween.Hash("z", -73f, "time", 0.01f, "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(1.5f);
                // The moving Torch is hidden, and the static Torch_Right_A sprite is shown in its
                // place.
                GameObject.Find("Torch").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("Torch_Right_A").GetComponent<SpriteRenderer>().enabled = true;
                yield return new WaitForSeconds(0.5f);
                // While still hidden, the Torch is moved back to its rest position over 1.5 s.
                iTween.RotateTo(GameObject.Find("Torch"), iTween.Hash("z", -73f, "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("Torch"), iTween.Hash("x", 2.92f, "y", -2.23f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(1.5f);
                right.SetActive(true);
                GameObject.Find("Torch_Right_A").GetComponent<SpriteRenderer>().enabled = false;
                // Re-adding DragTorch lets the torch be dragged again.
                GameObject.Find("Torch").AddComponent<DragTorch>();
            }
            if (col.gameObject.name == "torch_left")
            {
                ralsanix.elnerex.click();
                GameObject.Find("ach_s").GetComponent<AudioSource>().Play();

                col.gameObject.GetComponent<BoxCollider>().enabled = false;

                Destroy(GameObject.Find("Torch").GetComponent<DragTorch>());
                yield return new WaitForSeconds(0.1f);
                // Same path as the right side, mirrored to local x -1.8.
                iTween.MoveTo(GameObject.Find("Torch"), iTween.Hash("x", -1.8f, "y", -1.15f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.RotateTo(GameObject.Find("Torch"), iTween.Hash("z", -73f, "time", 0.01f, "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(1.5f);
                GameObject.Find("Torch").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("Torch_Left_A").GetComponent<SpriteRenderer>().enabled = true;
                yield return new WaitForSeconds(0.5f);
                iTween.RotateTo(GameObject.Find("Torch"), iTween.Hash("z", -73f, "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("Torch"), iTween.Hash("x", 2.92f, "y", -2.23f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(1.5f);
                left.SetActive(true);
                GameObject.Find("Torch_Left_A").GetComponent<SpriteRenderer>().enabled = false;
            }

        }
    }

    /// <summary>
    /// Waits 0.1 s, then calls two ralsanix.elnerex methods and plays four effects found by name.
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
