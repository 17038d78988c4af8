/*
 * Fades the Yellow_Scale sprites that touch the B_Box_Coll trigger and counts each one that fully
 * vanishes. The sixth stops Blade_Inside being dragged, slides it away and turns on a pulsing
 * Drill_Btn.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Blade_Collider : MonoBehaviour {
    public int count=0;
    // Use this for initialization
    void Start () {
		
	}	
	
	// Update is called once per frame
	void Update () {

    }
    IEnumerator OnTriggerEnter(Collider col)
    {
        // Unity runs an IEnumerator OnTriggerEnter as a coroutine, so every check below happens
        // 0.1 s after contact.
        yield return new WaitForSeconds(0.1f);
        if (gameObject.name == "B_Box_Coll")
        {
            if (col.gameObject.tag == "Yellow_Scale")
            {
                GameObject.Find("ach_s").GetComponent<AudioSource>().Play();
                // Each hit resets the colour to white and lowers alpha by 0.2, e.g. 1.0 becomes
                // 0.8.
                col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, col.gameObject.GetComponent<SpriteRenderer>().color.a - 0.2f);
                if (col.gameObject.GetComponent<SpriteRenderer>().color.a <= 0)
                {
                    // Disabling the scale's collider stops further triggers from it, so it is
                    // counted once.
                    col.gameObject.GetComponent<BoxCollider>().enabled = false;
                    count++;
                    // Equality, so completion fires on exactly the sixth cleared scale.
                    if (count == 6)
                    {
                        Debug.Log("complete");
                        GetComponent<BoxCollider>().enabled = false;
                        Destroy(GameObject.Find("Blade_Inside").GetComponent<Drag>());
                        iTween.MoveTo(GameObject.Find("Blade_Inside"), iTween.Hash("x", -160.07f,"y",-2.34f,"time", 1.5f, "easetype", iTween.EaseType.linear));
                        iTween.ScaleTo(GameObject.Find("Drill_Btn"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 0.3f, "easetype", iTween.EaseType.linear,"islocal", true,"looptype", iTween.LoopType.pingPong));
                        GameObject.Find("Drill_Btn").GetComponent<tk2dButton>().enabled = true;
                    }
                }
                Debug.Log(count);
            }
            
        }
    }
    
}
