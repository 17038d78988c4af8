/*
 * While an object named Collider overlaps this button, the button pulses between its scale and
 * 0.65 and its Animator and tk2dButton are enabled. On exit it shrinks to 0.5221059 over 0.1 s and
 * both are disabled again.
 */
using UnityEngine;

public class Char_Btn_Anim_Controller : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name == "Collider")
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.65f, "y", 0.65f, "easetype", iTween.EaseType.linear, "time", 0.5f, "looptype",
                             iTween.LoopType.pingPong));
            gameObject.GetComponent<Animator>().enabled = true;
            // The button can be pressed only during the overlap.
            gameObject.GetComponent<tk2dButton>().enabled = true;
        }
    }
    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.name == "Collider")
        {
            ralsanix.elnerex.scale(gameObject,0.5221059f,0.5221059f, 0.1f);
            gameObject.GetComponent<Animator>().enabled = false;
            gameObject.GetComponent<tk2dButton>().enabled = false;
        }
    }
}
