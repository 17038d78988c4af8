/*
 * Blinks the attached UI Image by toggling its enabled flag on a fixed timed script that repeats
 * forever.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Closed_eyes : MonoBehaviour {
    // Use this for initialization
    void Start () {
        StartCoroutine(Image_Controller());
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    IEnumerator Image_Controller()
    {
        // One pass totals 0.1+1+1+2+2+2+0.5+0.5+0.5+1+1 = 11.6 s; it hides the Image first and
        // leaves it visible at the end.
        yield return new WaitForSeconds(0.1f);
        GetComponent<Image>().enabled = false;
        yield return new WaitForSeconds(1);
        GetComponent<Image>().enabled = true;
        yield return new WaitForSeconds(1);
        GetComponent<Image>().enabled = false;
        yield return new WaitForSeconds(2);
        GetComponent<Image>().enabled = true;
        yield return new WaitForSeconds(2);
        GetComponent<Image>().enabled = false;
        yield return new WaitForSeconds(2);
        GetComponent<Image>().enabled = true;
        yield return new WaitForSeconds(0.5f);
        GetComponent<Image>().enabled = false;
        yield return new WaitForSeconds(0.5f);
        GetComponent<Image>().enabled = true;
        yield return new WaitForSeconds(0.5f);
        GetComponent<Image>().enabled = false;
        yield return new WaitForSeconds(1);
        GetComponent<Image>().enabled = true;
        yield return new WaitForSeconds(1);
        // Launching a fresh coroutine as the last step lets this one finish, so the loop runs
        // without nesting. It ends when the object is deactivated or the component destroyed.
        StartCoroutine(Image_Controller());
    }
}
