using UnityEngine;
using System.Collections;
using ralsanix;

/// <summary>
/// Handles the leg bandage being dropped onto the leg pad, then plays the finishing animation,
/// swaps the mouth sprites and enables the blue bandage button. The head item on its pad unlocks
/// the leg bandage, and the blue bandage on the hand brings Next_Btn in.
/// </summary>
public class Leg_Patti_Coll : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{

	}
	IEnumerator OnTriggerEnter (Collider  col)
	{
		// Unity runs OnTriggerEnter as a coroutine when it returns IEnumerator, so this short wait
		// delays the check without blocking the frame.
		yield return new WaitForSeconds (0.1f);
		// Each item counts only on its own pad: "Leg_Bndg" on "Leg_Patti", "Head_Btn" on
		// "Head_Patti", "Blue_Bndg_d" on "Blue_Bandage"; any other pair of names does nothing.
		if (this.gameObject.name == "Leg_Bndg" && col.gameObject.name == "Leg_Patti") {
			GameObject.Find ("H_leg").GetComponent <SpriteRenderer> ().enabled = false;
			// The collider is switched off and Drag is removed before the tween, so the bandage
			// cannot be dragged again or trigger a second time while it slides into place.
			this.gameObject.GetComponent <BoxCollider> ().enabled = false;
			Destroy (this.gameObject.GetComponent <Drag> ());
			iTween.MoveTo (this.gameObject, iTween.Hash ("x", -0.15f, "y", -1.85f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
			// This wait matches the 1.5 second tween, so the sprites swap only after the bandage
			// has arrived.
			yield return new WaitForSeconds (1.5f);
			this.gameObject.GetComponent <SpriteRenderer> ().enabled = false;
			col.gameObject.GetComponent <SpriteRenderer> ().enabled = true;
			// lip3_ch is shown for 1.1 seconds in place of lip2_ch, and then the two are swapped
			// back.
			GameObject.Find ("lip3_ch").GetComponent <SpriteRenderer> ().enabled = true;
			GameObject.Find ("lip2_ch").GetComponent <SpriteRenderer> ().enabled = false;
			yield return new WaitForSeconds (1.1f);
			GameObject.Find ("lip2_ch").GetComponent <SpriteRenderer> ().enabled = true;
			GameObject.Find ("lip3_ch").GetComponent <SpriteRenderer> ().enabled = false;
			GameObject.Find ("H_Tu").GetComponent <SpriteRenderer> ().enabled = true;
			GameObject.Find ("Blue_Btn").GetComponent <tk2dButton> ().enabled = true;
			GameObject.Find ("Blue_Btn").GetComponent <BoxCollider> ().enabled = true;
			StartCoroutine (Particle ());
		}
		if ((this.gameObject.name == "Head_Btn" && col.gameObject.name == "Head_Patti") || (this.gameObject.name == "Blue_Bndg_d" && col.gameObject.name == "Blue_Bandage")) {
			this.gameObject.GetComponent <BoxCollider> ().enabled = false;
			Destroy (this.gameObject.GetComponent <Drag> ());
			this.gameObject.GetComponent <SpriteRenderer> ().enabled = false;
			col.gameObject.GetComponent <SpriteRenderer> ().enabled = true;
			StartCoroutine (Particle ());
			if (col.gameObject.name == "Head_Patti") {
				GameObject.Find ("H_head_patti").GetComponent <SpriteRenderer> ().enabled = false;
				GameObject.Find ("H_Tu").GetComponent <SpriteRenderer> ().enabled = true;
				GameObject.Find ("Leg_Btn").GetComponent <tk2dButton> ().enabled = true;
				GameObject.Find ("Leg_Btn").GetComponent <BoxCollider> ().enabled = true;
			} else {
				GameObject.Find ("H_hand").GetComponent <SpriteRenderer> ().enabled = false;
				iTween.MoveTo (GameObject.Find ("Next_Btn"), iTween.Hash ("x", -4.02f, "y", -2.5f, "time", 3.6f, "easetype", iTween.EaseType.easeOutBounce, "islocal", true));
			}
		}
	}
	/// <summary>
	/// Plays the click sound, the shared particle effect and four named particle systems, after a
	/// 0.1 second delay.
	/// </summary>
	IEnumerator Particle ()
	{
		yield return new WaitForSeconds (0.1f);
		elnerex.click ();
		elnerex.particles_3 ();
		GameObject.Find ("Hit_1").GetComponent <ParticleSystem> ().Play ();
		GameObject.Find ("Hit_3").GetComponent <ParticleSystem> ().Play ();
		GameObject.Find ("Libs1").GetComponent <ParticleSystem> ().Play ();
		GameObject.Find ("Libs2").GetComponent <ParticleSystem> ().Play ();
	}
}
