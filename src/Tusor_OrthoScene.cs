using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Tusor_OrthoScene : MonoBehaviour
{
    int count = 0;
    // Use this for initialization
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

        if (this.gameObject.name == "Cotton_In_Tusor")
        {
            if (col.gameObject.tag == "1")
            {

#if UNITY_ADRENDERER

                ralsanix.elnerex.click();
#endif

                GameObject.Find("ach_s").GetComponent<AudioSource>().Play();
                GameObject.Find("lip3_ch").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("lip2_ch").GetComponent<SpriteRenderer>().enabled = false;
                col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, col.gameObject.GetComponent<SpriteRenderer>().color.a - 0.3f);
                if (col.gameObject.GetComponent<SpriteRenderer>().color.a <= 0f)
                {

                    col.gameObject.GetComponent<BoxCollider>().enabled = false;
                    count++;
                }



            }

            if (count == 3)
            {


                gameObject.GetComponent<BoxCollider>().enabled = false;
                Destroy(GameObject.Find("Cotton_Tusor").GetComponent<Drag>());


                iTween.MoveTo(GameObject.Find("Cotton_In_Tusor"), iTween.Hash("y", -10f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(3.6f);

                iTween.MoveTo(GameObject.Find("Cotton_Tusor"), iTween.Hash("x", 7f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("Cotton_Btn"), iTween.Hash("x", -12.34f, "y", -1.425, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(3.6f);
                StartCoroutine (Particle());
                GameObject.Find("CupBoard_Door").GetComponent<tk2dButton>().enabled = true;
                GameObject.Find("H_I").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("lip2_ch").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("lip3_ch").GetComponent<SpriteRenderer>().enabled = false;


            }

        }

    }


    IEnumerator Particle()
    {

        yield return new WaitForSeconds(0.1f);
#if UNITY_ADRENDERER

        ralsanix.elnerex.click();
#endif

        ralsanix.elnerex.particles_3();

        GameObject.Find("Hit_1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Hit_3").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Libs1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Libs2").GetComponent<ParticleSystem>().Play();
    }
}
