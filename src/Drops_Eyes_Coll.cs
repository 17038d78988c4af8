/*
 * Plays the eye-drop sequence once the object named drop_b touches the one named Ch_Coll. The
 * Drops group tilts over the face, and the eye and mouth sprites swap. Then drop_b and Drop_Blue
 * pulse while Drops slides across in steps, Drops leaves, the face is restored, and the tissue
 * button and its H_T hint are switched on. The whole sequence is one coroutine paced by
 * WaitForSeconds calls, so each later step relies on its wait matching the tween time before it.
 */
using UnityEngine;
using System.Collections;
using ralsanix;

public class Drops_Eyes_Coll : MonoBehaviour {

		// Use this for initialization
		void Start () {
		
		}
	
		// Update is called once per frame
		void Update () {
		
		}

		 /// <summary>
		 /// Unity runs an IEnumerator OnTriggerEnter as a coroutine, so the waits below pause only
		 /// this sequence and not the frame. From contact to the restored face takes 0.1 + 1.5 + 5
		 /// + 1.5 + 5.5 + 1.5 = 15.1 seconds.
		 /// </summary>
		 IEnumerator OnTriggerEnter (Collider col)
		{
		yield return new WaitForSeconds (0.1f);
		
		// Matching is by object name and happens after the 0.1 s wait, so renaming drop_b or
		// Ch_Coll in the scene stops the sequence from ever starting.
		if (gameObject.name == "drop_b" && col.gameObject.name == "Ch_Coll") {
			iTween.MoveTo (GameObject.Find ("Drops"), iTween.Hash ("x", -0.98f, "y", 1.45, "time",
				1.5f, "easetype", iTween.EaseType.linear, "islocal", true));	
			iTween.RotateTo (GameObject.Find ("Drops"), iTween.Hash ("z", 41.050f, "time", 1.5f, "easetype",
				iTween.EaseType.linear, "islocal", true));
			// Closed_Eyes loses both its Animator and its renderer here, and the lip sprites swap;
			// all four switches are reversed together at the end.
			GameObject.Find ("Closed_Eyes").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("Closed_Eyes").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("lip3_ch").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("lip2_ch").GetComponent<SpriteRenderer> ().enabled = true;
	
			yield return new WaitForSeconds (1.5f);
				StartCoroutine (Particle ());
				iTween.ScaleTo (GameObject.Find ("drop_b"), iTween.Hash ("y", 0.7, "time", 2f, "easetype",
					iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.loop));
				iTween.ScaleTo (GameObject.Find ("Drop_Blue"), iTween.Hash ("x", 0.0, "time", 11.5f,
					"easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
				iTween.MoveTo (GameObject.Find ("Drops"), iTween.Hash ("x", -0.67f, "y", 1.45, "time", 5f,
					"easetype", iTween.EaseType.linear, "islocal", true));
					yield return new WaitForSeconds (5f);
					iTween.MoveTo (GameObject.Find ("Drops"), iTween.Hash ("x", -0.29f, "y", 1.45, "time", 1.5f,
						"easetype", iTween.EaseType.linear, "islocal", true));
				GameObject.Find ("drop_b").GetComponent<SpriteRenderer> ().enabled = false;
					yield return new WaitForSeconds (1.5f);
			iTween.MoveTo (GameObject.Find ("Drops"), iTween.Hash ("x", 0f, "y", 1.45, "time", 5f,
				"easetype", iTween.EaseType.linear, "islocal", true));
			GameObject.Find ("drop_b").GetComponent<SpriteRenderer> ().enabled = true;
				
			// The wait is 0.5 s longer than the 5 s slide to x 0, so Drops has come to rest before
			// it is sent off to x -10.3.
			yield return new WaitForSeconds (5.5f);
			iTween.MoveTo (GameObject.Find ("Drops"), iTween.Hash ("x", -10.3f, "y", 1.45, "time", 1.5f,
			"easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (1.5f);
			GameObject.Find ("lip3_ch").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("lip2_ch").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("Closed_Eyes").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("Closed_Eyes").GetComponent<Animator> ().enabled = true;
				GameObject.Find ("Tissue_Box_Btn").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("H_T").GetComponent<SpriteRenderer>().enabled = true;
			StartCoroutine (Particle ());
		}
			}
			/// <summary>
			/// Same feedback burst as Eyes_Scene.Particle; GameObject.Find skips inactive objects,
			/// so Hit_1, Hit_3, Libs1 and Libs2 must stay active or the GetComponent call fails.
			/// </summary>
			IEnumerator Particle()
			{
		yield return new WaitForSeconds (0.1f);
		elnerex.click ();
		elnerex.particles_3 ();
		GameObject.Find ("Hit_1").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Hit_3").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Libs1").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Libs2").GetComponent<ParticleSystem>().Play();
	}
}
