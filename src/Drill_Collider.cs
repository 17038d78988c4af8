/*
 * Handles the drilling step on Drill_Inside. Each blackspot contact plays sounds and drill
 * particles and fades that spot, and a spot counts as cleared at zero alpha. After three spots are
 * cleared, the drill loses its Drag component, leaves the screen and arms Brush_Btn.
 */
using UnityEngine;
using System.Collections;

public class Drill_Collider : MonoBehaviour {


	public int count;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Unity runs an IEnumerator OnTriggerEnter as a coroutine, so the 0.1 s wait delays the
	/// reaction. Only the object named Drill_Inside reacts.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider col)
	{
		yield return new WaitForSeconds (0.1f);

		if (gameObject.name == "Drill_Inside") {
			if (col.gameObject.tag == "blackspot") {
				
					GameObject.Find("ach_s").GetComponent <AudioSource>().Play ();
					GameObject.Find("drill_s").GetComponent <AudioSource>().Play ();
				GameObject.Find("drill_p").GetComponent <ParticleSystem>().Play ();
					// Each contact keeps the colour white and subtracts 0.2 alpha, so a fully
					// opaque spot needs about five contacts before its collider is turned off.
					col.gameObject.GetComponent <SpriteRenderer> ().color = new Color (1, 1, 1, col.gameObject.GetComponent <SpriteRenderer> ().color.a - 0.2f);
					if (col.gameObject.GetComponent <SpriteRenderer> ().color.a <= 0) {
						col.gameObject.GetComponent <BoxCollider> ().enabled = false;
						count++;
					}
					Debug.Log (count);
				}
				// This check sits outside the tag check, so once count is 3, any further trigger
				// on the drill repeats this block.
				if (count == 3) {
					Debug.Log ("complete");
				

				Destroy (gameObject.GetComponent<Drag> ());
				iTween.MoveTo (gameObject,iTween.Hash("x",-140.07f,"y",-2.34f,"time",1.5f,"easetype",iTween.EaseType.linear));
				GameObject.Find("drill_p").GetComponent <ParticleSystem>().Stop ();
				iTween.ScaleTo (GameObject.Find ("Brush_Btn"),iTween.Hash("x",1.2f,"y",1.2f,"time",0.3f,"easetype",iTween.EaseType.linear, "islocal",true,"looptype", iTween.LoopType.pingPong));
				GameObject.Find("Brush_Btn").GetComponent<tk2dButton> ().enabled = true;


				}
		}


	}


}
