/*
 * Runs the orthopedic treatment scene as a chain of timed coroutines that move, scale and show
 * scene objects looked up by name with GameObject.Find. Start fixes the camera aspect, shows a top
 * banner, starts the ping-pong hint animations and launches Ch_Comes, which walks the selected
 * character in and then enables the cupboard door button. Each Door_Btn run increments the door
 * counter and reveals the next item (spray, then cotton, then the head item). Tusor_Btn, Leg_Btn
 * and Blue_Btn animate their items into place and switch on the colliders that Leg_Patti_Coll
 * waits on. Next stores progress and loads "LoadingScene".
 */
using UnityEngine;
using System.Collections;
using ralsanix;

public class Ortho_Scene : MonoBehaviour
{

	public GameObject Character_1_C;
	public GameObject Character_2_C;
	public GameObject Character_3_C;
	public GameObject Character_4_C;
	public GameObject Ch_Boy_1;
	public GameObject Ch_Boy_2;
	public GameObject Ch_Girl_1;
	public GameObject Ch_Girl_2;
	public GameObject Wounds;
	/// <summary>
	/// Counts Door_Btn runs; it is only incremented and never reset here, so values 1, 2 and 3 each
	/// pick one reveal, and a fourth run only replays the door animation and particles.
	/// </summary>
	private int door;
	// Use this for initialization
	void Start ()
	{
		// Forces a 3:2 width-to-height ratio on the main camera whatever the screen's real shape.
		Camera.main.aspect = 1.5f;
		ElneRex.ShowAddBanner (ElneRex.BannerPosition.TOP);
		StartCoroutine (Ch_Comes ());
		// Each hint tween moves its object back and forth between its start and the given local
		// point every 0.6 s; the sequences below show and hide these hints by toggling their
		// SpriteRenderer, and the movement carries on either way.
		iTween.MoveTo (GameObject.Find ("H_I"), iTween.Hash ("x", -2.31f, "y", 0f, "time", 0.6f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
		iTween.MoveTo (GameObject.Find ("H_T"), iTween.Hash ("x", 2.28f, "y", -1.31f, "time", 0.6f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
		iTween.MoveTo (GameObject.Find ("H_Tu"), iTween.Hash ("x", 3.13f, "y", -0.2f, "time", 0.6f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
		iTween.MoveTo (GameObject.Find ("H_g"), iTween.Hash ("x", 2.45f, "y", 0.02f, "time", 0.6f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
		iTween.MoveTo (GameObject.Find ("H_head_patti"), iTween.Hash ("x", 1.28f, "y", 1.69f, "time", 0.6f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
		iTween.MoveTo (GameObject.Find ("H_hand"), iTween.Hash ("x", 1.44f, "y", -0.21f, "time", 0.6f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
		iTween.MoveTo (GameObject.Find ("H_leg"), iTween.Hash ("x", -1f, "y", -2f, "time", 0.6f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
	IEnumerator Door_Btn ()
	{
		// The button is switched off before any waiting, and nothing in this method turns it back
		// on.
		GameObject.Find ("CupBoard_Door").GetComponent <tk2dButton> ().enabled = false;
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("H_I").GetComponent <SpriteRenderer> ().enabled = false;
		// A negative x scale mirrors the door sprite horizontally over 1.5 s; each branch below
		// scales x back to 1 afterwards.
		iTween.ScaleTo (GameObject.Find ("CupBoard_Door"), iTween.Hash ("x", -0.6f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (0.1f);
		// The counter goes up 0.2 s into the run, but the branches are only checked at 1.8 s (0.1
		// + 0.1 + 0.1 + 1.5), after the 1.6 s door tween has finished.
		door++;
		yield return new WaitForSeconds (0.1f);
		StartCoroutine (Particle ());
		yield return new WaitForSeconds (1.5f);
		// First run: the spray is raised to sorting order 335 so it draws above lower orders,
		// flown out while the door is open, and only after the door has closed (3 s later) do the
		// spray target collider and the three wound colliders switch on.
		if (door == 1) {
			GameObject.Find ("Spray_Btn").GetComponent <SpriteRenderer> ().sortingOrder = 335;
			GameObject.Find ("CupBoard_Door").GetComponent <tk2dButton> ().enabled = false;
			GameObject.Find ("H_I").GetComponent <SpriteRenderer> ().enabled = false;
			iTween.ScaleTo (GameObject.Find ("Spray_Btn"), iTween.Hash ("x", 1f, "y", 1f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo (GameObject.Find ("Spray_Btn"), iTween.Hash ("x", -2.86f, "y", -1.45, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (1.5f);
			iTween.ScaleTo (GameObject.Find ("CupBoard_Door"), iTween.Hash ("x", 1f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (1.5f);
			GameObject.Find ("Spray_Coll").GetComponent <BoxCollider> ().enabled = true;
			// Wounds pulse up to 1.5x scale and back every 0.3 s until another tween or script
			// changes them.
			iTween.ScaleTo (GameObject.Find ("wound1"), iTween.Hash ("x", 1.5f, "y", 1.5f, "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("wound2"), iTween.Hash ("x", 1.5f, "y", 1.5f, "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("wound3"), iTween.Hash ("x", 1.5f, "y", 1.5f, "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
			GameObject.Find ("wound1").GetComponent <BoxCollider> ().enabled = true;
			GameObject.Find ("wound2").GetComponent <BoxCollider> ().enabled = true;
			GameObject.Find ("wound3").GetComponent <BoxCollider> ().enabled = true;
			StartCoroutine (Particle ());
		}
		// Second run: unlike the first, the door starts closing as soon as the cotton arrives, and
		// the scissor-like Tusor_Btn hint and button are enabled at once, so Tusor_Btn is the next
		// step.
		if (door == 2) {
			StartCoroutine (Particle ());
			GameObject.Find ("CupBoard_Door").GetComponent <tk2dButton> ().enabled = false;
			GameObject.Find ("H_I").GetComponent <SpriteRenderer> ().enabled = false;
			GameObject.Find ("Cotton_Btn").GetComponent <SpriteRenderer> ().sortingOrder = 335;
			iTween.ScaleTo (GameObject.Find ("Cotton_Btn"), iTween.Hash ("x", 1.5f, "y", 1.5f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo (GameObject.Find ("Cotton_Btn"), iTween.Hash ("x", -2.34f, "y", -1.425, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (1.5f);
			iTween.ScaleTo (GameObject.Find ("CupBoard_Door"), iTween.Hash ("x", 1f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
			GameObject.Find ("H_Tu").GetComponent <SpriteRenderer> ().enabled = true;
			GameObject.Find ("Tusor_Btn").GetComponent <tk2dButton> ().enabled = true;
			GameObject.Find ("Tusor_Btn").GetComponent <BoxCollider> ().enabled = true;
			StartCoroutine (Particle ());
		}
		// Third run: enabling both Head_Btn and Head_Patti colliders arms the Head_Btn/Head_Patti
		// check in Leg_Patti_Coll, which in turn unlocks Leg_Btn.
		if (door == 3) {
			StartCoroutine (Particle ());
			GameObject.Find ("CupBoard_Door").GetComponent <tk2dButton> ().enabled = false;
			GameObject.Find ("H_I").GetComponent <SpriteRenderer> ().enabled = false;
			GameObject.Find ("Head_Btn").GetComponent <SpriteRenderer> ().sortingOrder = 335;
			iTween.ScaleTo (GameObject.Find ("Head_Btn"), iTween.Hash ("x", 1.5f, "y", 1.5f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo (GameObject.Find ("Head_Btn"), iTween.Hash ("x", -2.34f, "y", -1.425, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (1.5f);
			iTween.ScaleTo (GameObject.Find ("CupBoard_Door"), iTween.Hash ("x", 1f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
			GameObject.Find ("H_head_patti").GetComponent <SpriteRenderer> ().enabled = true;
			GameObject.Find ("Head_Btn").GetComponent <BoxCollider> ().enabled = true;
			GameObject.Find ("Head_Patti").GetComponent <BoxCollider> ().enabled = true;
			StartCoroutine (Particle ());
		}
	}
	/// <summary>
	/// Plays the cotton-loading sequence; from the button press to the wound colliders switching on
	/// takes 0.1 + 0.1 + 2.7 + 2.7 + 2.7 + 1.5 + 1.5 + 0.7 = 12.0 s.
	/// </summary>
	IEnumerator Tusor_Btn ()
	{
		yield return new WaitForSeconds (0.1f);
		StartCoroutine (Particle ());
		GameObject.Find ("H_Tu").GetComponent <SpriteRenderer> ().enabled = false;
		GameObject.Find ("Tusor_Btn").GetComponent <tk2dButton> ().enabled = false;
		// Destroying the collider, rather than disabling it, removes it for the rest of the scene;
		// the GameObject itself stays, so the Find calls below still reach it.
		Destroy (GameObject.Find ("Tusor_Btn").GetComponent <BoxCollider> ());
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (GameObject.Find ("Tusor_Btn"), iTween.Hash ("x", 2.69f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (2.7f);
		GameObject.Find ("Cotton_Tusor").GetComponent <SpriteRenderer> ().sortingOrder = 501;
		iTween.MoveTo (GameObject.Find ("Cotton_Tusor"), iTween.Hash ("x", 2.96f, "y", -2.26f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.ScaleTo (GameObject.Find ("Cotton_Tusor"), iTween.Hash ("x", 1f, "y", 1f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (2.7f);
		iTween.MoveTo (GameObject.Find ("Tusor_Btn"), iTween.Hash ("x", 3.78f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("Cotton_Tusor"), iTween.Hash ("x", -1.921f, "y", -1.423f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (2.7f);
		// Rotation is tweened back to z 0 so Cotton_Tusor is level before Cotton_In_Tusor appears
		// 1.5 s later.
		iTween.RotateTo (GameObject.Find ("Cotton_Tusor"), iTween.Hash ("z", 0f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("Cotton_In_Tusor").GetComponent <SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (1.5f);
		iTween.MoveTo (GameObject.Find ("Cotton_Tusor"), iTween.Hash ("x", -1.3f, "y", -2.45f, "time", 0.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (0.7f);
		// Both the tool and its cotton get colliders only after the last move ends, so nothing can
		// collide with them while they travel.
		GameObject.Find ("Cotton_Tusor").GetComponent <BoxCollider> ().enabled = true;
		GameObject.Find ("Cotton_In_Tusor").GetComponent <BoxCollider> ().enabled = true;
		// Repeats the wound pulse and colliders from the first door branch.
		iTween.ScaleTo (GameObject.Find ("wound1"), iTween.Hash ("x", 1.5f, "y", 1.5f, "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("wound2"), iTween.Hash ("x", 1.5f, "y", 1.5f, "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("wound3"), iTween.Hash ("x", 1.5f, "y", 1.5f, "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
		GameObject.Find ("wound1").GetComponent <BoxCollider> ().enabled = true;
		GameObject.Find ("wound2").GetComponent <BoxCollider> ().enabled = true;
		GameObject.Find ("wound3").GetComponent <BoxCollider> ().enabled = true;
		StartCoroutine (Particle ());
	}
	/// <summary>
	/// Delivers the leg bandage; the H_leg hint is the last step, 3.2 s after the press (0.1 + 0.1
	/// + 1.5 + 1.5), and Leg_Patti_Coll hides it again when Leg_Bndg reaches Leg_Patti.
	/// </summary>
	IEnumerator Leg_Btn ()
	{
		yield return new WaitForSeconds (0.1f);
		StartCoroutine (Particle ());
		GameObject.Find ("H_Tu").GetComponent <SpriteRenderer> ().enabled = false;
		GameObject.Find ("Leg_Btn").GetComponent <tk2dButton> ().enabled = false;
		// Same permanent collider removal as in Tusor_Btn, so this sequence is not restarted by
		// the button.
		Destroy (GameObject.Find ("Leg_Btn").GetComponent <BoxCollider> ());
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (GameObject.Find ("Leg_Btn"), iTween.Hash ("x", 3.09f, "y", -1.44f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("Leg_Bndg").GetComponent <SpriteRenderer> ().sortingOrder = 330;
		iTween.MoveTo (GameObject.Find ("Leg_Bndg"), iTween.Hash ("x", 2.25f, "y", -2.45f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.ScaleTo (GameObject.Find ("Leg_Bndg"), iTween.Hash ("x", 1f, "y", 1f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1.5f);
		// Unity raises trigger events only if one of the two colliders has a Rigidbody; making it
		// kinematic with no gravity keeps physics from moving the bandage while still letting
		// OnTriggerEnter in Leg_Patti_Coll fire.
		GameObject.Find ("Leg_Bndg").AddComponent <Rigidbody> ();
		GameObject.Find ("Leg_Bndg").GetComponent <Rigidbody> ().useGravity = false;
		GameObject.Find ("Leg_Bndg").GetComponent <Rigidbody> ().isKinematic = true;
		// The button slides from y -1.44 to -1.06 over 1.5 s once the bandage is in place, while
		// the colliders below switch on without waiting for it.
		iTween.MoveTo (GameObject.Find ("Leg_Btn"), iTween.Hash ("x", 3.09f, "y", -1.06f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		GameObject.Find ("Leg_Bndg").GetComponent <BoxCollider> ().enabled = true;
		GameObject.Find ("Leg_Patti").GetComponent <BoxCollider> ().enabled = true;
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("H_leg").GetComponent <SpriteRenderer> ().enabled = true;
	}
	/// <summary>
	/// Same pattern as Leg_Btn for the blue bandage, except it waits the full 1.5 s for Blue_Btn's
	/// second move before enabling colliders; Leg_Patti_Coll then reacts to Blue_Bndg_d touching
	/// Blue_Bandage by hiding H_hand and bringing Next_Btn in.
	/// </summary>
	IEnumerator Blue_Btn ()
	{
		yield return new WaitForSeconds (0.1f);
		StartCoroutine (Particle ());
		GameObject.Find ("H_Tu").GetComponent <SpriteRenderer> ().enabled = false;
		GameObject.Find ("Blue_Btn").GetComponent <tk2dButton> ().enabled = false;
		Destroy (GameObject.Find ("Blue_Btn").GetComponent <BoxCollider> ());
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (GameObject.Find ("Blue_Btn"), iTween.Hash ("x", 3.08f, "y", -2.33f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("Blue_Bndg_d").GetComponent <SpriteRenderer> ().sortingOrder = 330;
		iTween.MoveTo (GameObject.Find ("Blue_Bndg_d"), iTween.Hash ("x", 1.92f, "y", -2.26f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.ScaleTo (GameObject.Find ("Blue_Bndg_d"), iTween.Hash ("x", 1f, "y", 1f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1.5f);
		// As with Leg_Bndg, the kinematic Rigidbody is what lets the Blue_Bndg_d/Blue_Bandage
		// trigger fire.
		GameObject.Find ("Blue_Bndg_d").AddComponent <Rigidbody> ();
		GameObject.Find ("Blue_Bndg_d").GetComponent <Rigidbody> ().useGravity = false;
		GameObject.Find ("Blue_Bndg_d").GetComponent <Rigidbody> ().isKinematic = true;
		iTween.MoveTo (GameObject.Find ("Blue_Btn"), iTween.Hash ("x", 3.08f, "y", -1.87f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("Blue_Bndg_d").GetComponent <BoxCollider> ().enabled = true;
		GameObject.Find ("Blue_Bandage").GetComponent <BoxCollider> ().enabled = true;
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("H_hand").GetComponent <SpriteRenderer> ().enabled = true;
	}
	/// <summary>
	/// Same effect burst as Leg_Patti_Coll's Particle: after 0.1 s it calls elnerex.click and
	/// elnerex.particles_3 and restarts four named particle systems; callers often start it more
	/// than once per step, e.g. the second door run fires it three times.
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
	/// <summary>
	/// GameManager.Instance.ortho and LoadingScene.SceneNumber are both set before the LoadScene
	/// call; the scene loaded by name is always "LoadingScene", with 8 stored in SceneNumber.
	/// </summary>
	IEnumerator Next ()
	{
		yield return new WaitForSeconds (0.1f);
		elnerex.click ();
		GameManager.Instance.ortho = 1;
		LoadingScene.SceneNumber = 8;
		UnityEngine.SceneManagement.SceneManager.LoadScene ("LoadingScene");
	}
	/// <summary>
	/// Intro sequence; the cupboard door becomes usable about 7.52 s after Start (0.1 + 2.7 + 0.1 +
	/// 3.6 + 0.01 + 0.01 + 1).
	/// </summary>
	IEnumerator Ch_Comes ()
	{
		yield return new WaitForSeconds (0.1f);
		// Only ch values 1 to 4 activate a character; any other value activates none, yet the
		// lift, walk and Wounds steps still run.
		if (GameManager.Instance.ch == 1) {
			Character_1_C.SetActive (true);
		}
		if (GameManager.Instance.ch == 2) {
			Character_2_C.SetActive (true);
		}
		if (GameManager.Instance.ch == 3) {
			Character_3_C.SetActive (true);
		}
		if (GameManager.Instance.ch == 4) {
			Character_4_C.SetActive (true);
		}
		// Swaps which of "D" and "up" is visible; the swap is undone at the end of the walk-in.
		GameObject.Find ("D").GetComponent <SpriteRenderer> ().enabled = false;
		GameObject.Find ("up").GetComponent <SpriteRenderer> ().enabled = true;
		// LoopType.loop restarts the Arrow from its start every 0.3 s instead of reversing; after
		// the doors open, a one-off move to y -0.1 follows.
		iTween.MoveTo (GameObject.Find ("Arrow"), iTween.Hash ("y", -0.32f, "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.loop));
		GameObject.Find ("lift_s").GetComponent <AudioSource> ().Play ();
		// Scaling both lift doors' x to 0 over 2.7 s collapses them; lift_s plays for exactly that
		// time and is stopped when the wait ends.
		iTween.ScaleTo (GameObject.Find ("lift _door_left"), iTween.Hash ("x", 0f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.ScaleTo (GameObject.Find ("lift _door_right"), iTween.Hash ("x", 0f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (2.7f);
		iTween.MoveTo (GameObject.Find ("Arrow"), iTween.Hash ("y", -0.1f, "time", 0.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		GameObject.Find ("lift_s").GetComponent <AudioSource> ().Stop ();
		GameObject.Find ("Legs").GetComponent <Animator> ().enabled = true;
		GameObject.Find ("Head").GetComponent <Animator> ().enabled = true;
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("walk_s").GetComponent <AudioSource> ().Play ();
		// The character moves and grows to full scale over 3.6 s while the Legs and Head animators
		// and walk_s run; all three are stopped once the walk ends.
		iTween.MoveTo (GameObject.Find ("Side_View_come"), iTween.Hash ("x", -3.45f, "y", -0.94f, "time", 3.6f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.ScaleTo (GameObject.Find ("Side_View_come"), iTween.Hash ("x", 1f, "y", 1f, "time", 3.6f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (3.6f);
		// Doors scale back to 1.3, not 1, so their closed width differs from a 1.0 scale.
		iTween.ScaleTo (GameObject.Find ("lift _door_left"), iTween.Hash ("x", 1.3f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.ScaleTo (GameObject.Find ("lift _door_right"), iTween.Hash ("x", 1.3f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		GameObject.Find ("D").GetComponent <SpriteRenderer> ().enabled = true;
		GameObject.Find ("up").GetComponent <SpriteRenderer> ().enabled = false;
		GameObject.Find ("walk_s").GetComponent <AudioSource> ().Stop ();
		GameObject.Find ("Legs").GetComponent <Animator> ().enabled = false;
		GameObject.Find ("Head").GetComponent <Animator> ().enabled = false;
		yield return new WaitForSeconds (0.01f);
		// After the animators are disabled the legs keep whatever pose they were in, so both are
		// snapped back to z 0 within 0.01 s.
		iTween.RotateTo (GameObject.Find ("leg_left"), iTween.Hash ("z", 0f, "time", 0.01f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.RotateTo (GameObject.Find ("leg_right"), iTween.Hash ("z", 0f, "time", 0.01f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (0.01f);
		// Replaces the walking figure with the matching one for the same ch value; with a value
		// outside 1 to 4 nothing is swapped.
		if (GameManager.Instance.ch == 1) {
			Character_1_C.SetActive (false);
			Ch_Boy_1.SetActive (true);
		}
		if (GameManager.Instance.ch == 2) {
			Character_2_C.SetActive (false);
			Ch_Boy_2.SetActive (true);
		}
		if (GameManager.Instance.ch == 3) {
			Character_3_C.SetActive (false);
			Ch_Girl_1.SetActive (true);
		}
		if (GameManager.Instance.ch == 4) {
			Character_4_C.SetActive (false);
			Ch_Girl_2.SetActive (true);
		}
		// Wounds is activated for every character, including when no character matched.
		Wounds.SetActive (true);
		yield return new WaitForSeconds (1f);
		// Only now is the cupboard door button enabled and the first hint and item sprites shown,
		// which starts the Door_Btn chain.
		GameObject.Find ("CupBoard_Door").GetComponent <SpriteRenderer> ().sortingOrder = 9;
		GameObject.Find ("CupBoard_Door").GetComponent <tk2dButton> ().enabled = true;
		GameObject.Find ("H_I").GetComponent <SpriteRenderer> ().enabled = true;
		GameObject.Find ("Cotton_Btn").GetComponent <SpriteRenderer> ().enabled = true;
		GameObject.Find ("Head_Btn").GetComponent <SpriteRenderer> ().enabled = true;
		GameObject.Find ("Spray_Btn").GetComponent <SpriteRenderer> ().enabled = true;
	}
}
