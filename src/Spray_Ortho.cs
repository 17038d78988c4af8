using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Spray_Ortho : MonoBehaviour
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


        if (this.gameObject.name == "Spray_Coll")
        {
            if (col.gameObject.tag == "1")
            {
                col.gameObject.GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("spray_p").GetComponent<ParticleSystem>().Play();

                iTween.ScaleTo(col.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
                col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, col.gameObject.GetComponent<SpriteRenderer>().color.a - 0.3f);
#if UNITY_ADRENDERER

                ralsanix.elnerex.click();
#endif

                GameObject.Find("ach_s").GetComponent<AudioSource>().Play();
                GameObject.Find("lip3_ch").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("lip2_ch").GetComponent<SpriteRenderer>().enabled = false;
                count++;
            }

            if (count == 3)
            {

                yield return new WaitForSeconds(3f);

                Destroy(GameObject.Find("Spray_Btn").GetComponent<Drag>());
                iTween.MoveTo(GameObject.Find("Spray_Btn"), iTween.Hash("x", -100.07f, "y", -2.34f, "time", 1.5f, "easetype", iTween.EaseType.linear));


                this.gameObject.GetComponent<BoxCollider>().enabled = false;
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
