/*
 * Runs a first-aid scene in which a chosen character arrives through a lift and the player then
 * works through spray, cotton and bandage steps. Start launches Ch_Comes, which plays the arrival
 * and ends by enabling and pulsing the Spray_Bottle button. The spray, cotton and bandage
 * coroutines each disable their own tool's tk2dButton, animate the tool with iTween, and then
 * enable what the next interaction needs, such as colliders, a Drag component or another button.
 * Objects are fetched with GameObject.Find on every use, so scene object names must match these
 * strings exactly. The band field is the only state kept between calls.
 */
using System.Collections;
using System.Collections.Generic;
using ralsanix;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Emergency_Scene : MonoBehaviour {

	/// <summary>
	/// The four *_C objects are the arrival versions of the characters. Ch_Comes shows one of them,
	/// chosen by GameManager.Instance.ch, and later swaps it for the matching Ch_Boy_ or Ch_Girl_
	/// object.
	/// </summary>
	public GameObject Character_1_C;
	public GameObject Character_2_C;
	public GameObject Character_3_C;
	public GameObject Character_4_C;
	public GameObject Ch_Boy_1;
	public GameObject Ch_Boy_2;
	public GameObject Ch_Girl_1;
	public GameObject Ch_Girl_2;
	/// <summary>
	/// Wounds is activated only after the character swap in Ch_Comes.
	/// </summary>
	public GameObject Wounds;

	/// <summary>
	/// Counts Aid_Box presses handled by Bandage_Btn. It starts at 0 and is never reset, so each
	/// call moves the sequence one step forward.
	/// </summary>
	private int band;
	
	// Use this for initialization
	void Start () {

		// Forces the main camera to a width-to-height ratio of 1.5, for example 3:2, whatever the
		// screen's real shape.
		Camera.main.aspect = 1.5f;
		
		ElneRex.ShowAddBanner (ElneRex.BannerPosition.TopCenter);
		
		// Ch_Comes runs as a coroutine, so Start returns at once. Its waits add up to 0.1 + 2.7 +
		// 0.1 + 3.6 + 0.01 + 0.01 + 1 = 7.52 s before the spray button becomes usable.
		StartCoroutine (Ch_Comes());

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Spray step. The bottle's button is disabled first so a second tap can't restart the
	/// animation. The bottle then settles to scale 1 over 0.3 s and flies to (2.55, -1.02) at
	/// double scale over 1.5 s. Only after that does it become draggable and the targets become
	/// active.
	/// </summary>
	IEnumerator Spray_Btn()
	{
		yield return new WaitForSeconds (0.1f);
		
		elnerex.click();

		elnerex.particles_3();

		GameObject.Find("spray_p").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("Hit_1").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("Hit_2").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("Hit_3").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("Hit_4").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("Libs1").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("Libs2").GetComponent<ParticleSystem>().Play();

		GameObject.Find("Spray_Bottle").GetComponent<tk2dButton>().enabled = false;
		
		iTween.ScaleTo(GameObject.Find("Spray_Bottle"), iTween.Hash("x", 1f, "y", 1f, "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
		
		// This wait lets the 0.3 s scale finish before the move and the second scale start.
		yield return new WaitForSeconds (0.3f);

		iTween.MoveTo(GameObject.Find("Spray_Bottle"), iTween.Hash("x", 2.55f, "y", -1.02f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		
		iTween.ScaleTo(GameObject.Find("Spray_Bottle"), iTween.Hash("x", 2f, "y", 2f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		
		yield return new WaitForSeconds (1.5f);

		GameObject.Find("Spray_Bottle").AddComponent<Drag>();

		// spray_box's collider is enabled only once the bottle has arrived and carries a Drag
		// component.
		GameObject.Find("spray_box").GetComponent<BoxCollider>().enabled = true;
		
		// Each wound pulses back and forth toward scale 1.5 every 0.3 s. This marks them while
		// their colliders, enabled just below, make them hittable.
		iTween.ScaleTo(GameObject.Find("wound1"), iTween.Hash("x", 1.5f, "y", 1.5f, "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
		
		iTween.ScaleTo(GameObject.Find("wound2"), iTween.Hash("x", 1.5f, "y", 1.5f, "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
		
		iTween.ScaleTo(GameObject.Find("wound3"), iTween.Hash("x", 1.5f, "y", 1.5f, "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
		
		iTween.ScaleTo(GameObject.Find("wound4"), iTween.Hash("x", 1.5f, "y", 1.5f, "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
		
		GameObject.Find("wound1").GetComponent<BoxCollider>().enabled = true;
		
		GameObject.Find("wound2").GetComponent<BoxCollider>().enabled = true;
		
		GameObject.Find("wound3").GetComponent<BoxCollider>().enabled = true;
		
		GameObject.Find("wound4").GetComponent<BoxCollider>().enabled = true;
		
	}
	
	/// <summary>
	/// Cotton step. Green_Box's button is turned off so it can't be tapped again while it animates.
	/// The swab starts pulsing only 0.3 seconds into Green_Box's 1.5-second move.
	/// </summary>
	IEnumerator Cotton_Btn()
	{
		elnerex.click();

		GameObject.Find("spray_p").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("Hit_1").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("Hit_2").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("Hit_3").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("Hit_4").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("Libs1").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("Libs2").GetComponent<ParticleSystem>().Play();
		
		yield return new WaitForSeconds (0.1f);

		GameObject.Find("Green_Box").GetComponent<tk2dButton>().enabled = false;
		
		iTween.ScaleTo(GameObject.Find("Green_Box"), iTween.Hash("x", 1f, "y", 1f, "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
		
		yield return new WaitForSeconds (0.3f);

		iTween.MoveTo(GameObject.Find("Green_Box"), iTween.Hash("x", 2.53f, "y", -1.13f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		
		iTween.ScaleTo(GameObject.Find("Green_Box"), iTween.Hash("x", 2f, "y", 2f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		
		// Green_Box still has 1.2 s of its move left when the Cotton_Tusor button is enabled, so
		// the swab can be tapped before the box lands.
		yield return new WaitForSeconds (0.3f);

		iTween.ScaleTo(GameObject.Find("Cotton_Tusor"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));

		GameObject.Find("Cotton_Tusor").GetComponent<tk2dButton>().enabled = true;

	}
	
	/// <summary>
	/// Cotton swab step, taking about 0.1 + 1.5 + 1.5 + 1 + 1.5 = 5.6 s before the wounds are
	/// armed. The swab moves to (-2.66, -0.7) tilted to 69.48 degrees, crosses to (1.9, -0.7) at
	/// -1.79 degrees, shows Cotton_In_Tusor, waits 1 s, then returns to the first pose.
	/// </summary>
	IEnumerator Cotton_Tusor_Btn()
	{
		elnerex.click();

		GameObject.Find("spray_p").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("Hit_1").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("Hit_2").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("Hit_3").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("Hit_4").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("Libs1").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("Libs2").GetComponent<ParticleSystem>().Play();
		
		yield return new WaitForSeconds (0.1f);
		
		GameObject.Find("Cotton_Tusor").GetComponent<tk2dButton>().enabled = false;
		
		iTween.ScaleTo(GameObject.Find("Cotton_Tusor"), iTween.Hash("x", 1f, "y", 1f, "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
		
		iTween.MoveTo(GameObject.Find("Cotton_Tusor"), iTween.Hash("x", -2.66f, "y", -0.7f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		
		iTween.ScaleTo(GameObject.Find("Cotton_Tusor"), iTween.Hash("x", 2f, "y", 2f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		
		iTween.RotateTo(GameObject.Find("Cotton_Tusor"), iTween.Hash("z", 69.48f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		
		yield return new WaitForSeconds (1.5f);

		iTween.MoveTo(GameObject.Find("Cotton_Tusor"), iTween.Hash("x", 1.9f, "y", -0.7f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		
		iTween.RotateTo(GameObject.Find("Cotton_Tusor"), iTween.Hash("z", -1.79f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		
		yield return new WaitForSeconds (1.5f);

		// Cotton_In_Tusor's sprite appears only after the swab has finished its move to (1.9,
		// -0.7).
		GameObject.Find("Cotton_In_Tusor").GetComponent<SpriteRenderer>().enabled = true;

		yield return new WaitForSeconds (1f);

		iTween.MoveTo(GameObject.Find("Cotton_Tusor"), iTween.Hash("x", -2.66f, "y", -0.7f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		
		iTween.RotateTo(GameObject.Find("Cotton_Tusor"), iTween.Hash("z", 69.48f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));

		yield return new WaitForSeconds (1.5f);
		
		iTween.ScaleTo(GameObject.Find("wound1"), iTween.Hash("x", 1.5f, "y", 1.5f, "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
		
		iTween.ScaleTo(GameObject.Find("wound2"), iTween.Hash("x", 1.5f, "y", 1.5f, "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
		
		iTween.ScaleTo(GameObject.Find("wound3"), iTween.Hash("x", 1.5f, "y", 1.5f, "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
		
		iTween.ScaleTo(GameObject.Find("wound4"), iTween.Hash("x", 1.5f, "y", 1.5f, "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
		
		GameObject.Find("wound1").GetComponent<BoxCollider>().enabled = true;
		
		GameObject.Find("wound2").GetComponent<BoxCollider>().enabled = true;
		
		GameObject.Find("wound3").GetComponent<BoxCollider>().enabled = true;
		
		GameObject.Find("wound4").GetComponent<BoxCollider>().enabled = true;
		
		// The swab becomes draggable only after the wounds and Cotton_In_Tusor's collider are
		// enabled, all in the same frame.
		GameObject.Find("Cotton_Tusor").AddComponent<Drag>();
		
		GameObject.Find("Cotton_In_Tusor").GetComponent<BoxCollider>().enabled = true;

		// Green_Box goes back to (1.8, 0.58) at scale 1 over 1.5 s, reversing the move made in
		// Cotton_Btn.
		iTween.MoveTo(GameObject.Find("Green_Box"), iTween.Hash("x", 1.8f, "y", 0.58f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		
		iTween.ScaleTo(GameObject.Find("Green_Box"), iTween.Hash("x", 1f, "y", 1f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));

	}
	
	/// <summary>
	/// Each call increments band and runs at most one branch for the new value. Value 1 flies
	/// Aid_Box to (-2.124, -1.07) at double scale, and values 2 to 5 reveal bandage1 to bandage4 in
	/// turn. Value 5 also returns the box to (-1.97, 0.62) at scale 1 and bounces Next_Btn to
	/// (-4.02, -2.5) over 3.6 s. From the sixth call on, no branch matches and only the particles
	/// and clicks play.
	/// </summary>
	IEnumerator Bandage_Btn()
	{
		yield return new WaitForSeconds (0.1f);
		
		elnerex.click();
		
		// Particle is started twice, once here and once at the end after the branch's waits. For
		// band 1 the bursts land at about 0.2 s and 0.1 + 0.3 + 1.5 + 0.1 = 2.0 s after the call.
		StartCoroutine(Particle());

		// Branches 1 to 4 re-enable this button after their waits, but branch 5 does not. The
		// Aid_Box button therefore stays off after the fourth bandage is shown.
		GameObject.Find("Aid_Box").GetComponent<tk2dButton>().enabled = false;
		
		band++;
		
		GameObject.Find("spray_p").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("Hit_1").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("Hit_2").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("Hit_3").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("Hit_4").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("Libs1").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("Libs2").GetComponent<ParticleSystem>().Play();
		
		if (band == 1) {
			yield return new WaitForSeconds (0.3f);
			
			iTween.MoveTo(GameObject.Find("Aid_Box"), iTween.Hash("x", -2.124f, "y", -1.07f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
			
			iTween.ScaleTo(GameObject.Find("Aid_Box"), iTween.Hash("x", 2f, "y", 2f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
			
			yield return new WaitForSeconds (1.5f);
			
			// Once parked, the box pulses between scale 2 and 1.2 to invite the next press.
			iTween.ScaleTo(GameObject.Find("Aid_Box"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));

			GameObject.Find("Aid_Box").GetComponent<tk2dButton>().enabled = true;
		}

		if (band == 2) {
			GameObject.Find("Aid_Box").GetComponent<tk2dButton>().enabled = false;
			
			iTween.ScaleTo(GameObject.Find("Aid_Box"), iTween.Hash("x", 2f, "y", 2f, "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
			
			GameObject.Find("bandage1").GetComponent<SpriteRenderer>().enabled = true;
			
			yield return new WaitForSeconds (1.5f);
			
			iTween.ScaleTo(GameObject.Find("Aid_Box"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));

			GameObject.Find("Aid_Box").GetComponent<tk2dButton>().enabled = true;
		}
		
		if (band == 3) {
			GameObject.Find("Aid_Box").GetComponent<tk2dButton>().enabled = false;
			
			iTween.ScaleTo(GameObject.Find("Aid_Box"), iTween.Hash("x", 2f, "y", 2f, "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
			
			GameObject.Find("bandage2").GetComponent<SpriteRenderer>().enabled = true;
			
			yield return new WaitForSeconds (1.5f);
			
			iTween.ScaleTo(GameObject.Find("Aid_Box"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
			
			GameObject.Find("Aid_Box").GetComponent<tk2dButton>().enabled = true;
		}
		
		if (band == 4) {
			GameObject.Find("Aid_Box").GetComponent<tk2dButton>().enabled = false;
			
			iTween.ScaleTo(GameObject.Find("Aid_Box"), iTween.Hash("x", 2f, "y", 2f, "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
			
			GameObject.Find("bandage3").GetComponent<SpriteRenderer>().enabled = true;
			
			yield return new WaitForSeconds (1.5f);
			
			iTween.ScaleTo(GameObject.Find("Aid_Box"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
			
			GameObject.Find("Aid_Box").GetComponent<tk2dButton>().enabled = true;
		}
		
		if (band == 5) {
			GameObject.Find("Aid_Box").GetComponent<tk2dButton>().enabled = false;
			
			iTween.ScaleTo(GameObject.Find("Aid_Box"), iTween.Hash("x", 2f, "y", 2f, "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true));
			
			GameObject.Find("bandage4").GetComponent<SpriteRenderer>().enabled = true;
			
			yield return new WaitForSeconds (1.5f);
			
			// The last bandage is already visible. The box shrinks back to scale 1 while Next_Btn
			// slides in with a bounce that lasts more than twice as long.
			iTween.ScaleTo(GameObject.Find("Aid_Box"), iTween.Hash("x", 1f, "y", 1f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
			
			iTween.MoveTo(GameObject.Find("Aid_Box"), iTween.Hash("x", -1.97f, "y", 0.62f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
			
			iTween.MoveTo(GameObject.Find("Next_Btn"), iTween.Hash("x", -4.02f, "y", -2.5f, "time", 3.6f, "easetype", iTween.EaseType.easeOutBounce, "islocal", true));
		}
		
		StartCoroutine(Particle());
		
	}
	
	/// <summary>
	/// Plays a smaller burst than the step coroutines: Hit_1, Hit_3, Libs1 and Libs2, but not
	/// spray_p, Hit_2 or Hit_4, after the same 0.1 s delay and click.
	/// </summary>
	IEnumerator Particle()
	{
		yield return new WaitForSeconds (0.1f);
		
		elnerex.click();
		
		GameObject.Find("Hit_1").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("Hit_3").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("Libs1").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("Libs2").GetComponent<ParticleSystem>().Play();
	}
	
	IEnumerator Next()
	{
		yield return new WaitForSeconds (0.1f);
		
		elnerex.click();
		
		// The emergency flag and the scene number are both set before LoadScene is called. That
		// way they are already in place when LoadingScene loads.
		GameManager.Instance.emergency = 1;
		
		LoadingScene.SceneNumber = 8;
		
		SceneManager.LoadScene ("LoadingScene");
	}
	
	/// <summary>
	/// Arrival sequence. The selected character appears, the lift doors shrink open over 2.7 s with
	/// lift_s playing, and the character walks to (-3.22, -1.81) at scale 1 over 3.6 s. The doors
	/// then close, and the walking version is swapped for the treatment version with the wounds
	/// shown. One second later the spray button is armed.
	/// </summary>
	IEnumerator Ch_Comes ()
	{
		
		yield return new WaitForSeconds (0.1f);
		
		// GameManager.Instance.ch picks the character. Values 1 to 4 map to Character_1_C to
		// Character_4_C, and any other value shows none of them but the rest of the sequence still
		// runs.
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
		
		// D and up swap their sprites here and swap back after the walk.
		GameObject.Find("D").GetComponent<SpriteRenderer>().enabled = false;
		
		GameObject.Find("up").GetComponent<SpriteRenderer>().enabled = true;

		// Arrow moves repeatedly toward y -0.32 in a 0.3 s loop while the doors open.
		iTween.MoveTo(GameObject.Find("Arrow"), iTween.Hash("y", -0.32f, "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.loop));

		GameObject.Find("lift_s").GetComponent<AudioSource>().Play();

		// Scaling x to 0 squeezes each door to nothing horizontally. Note the space in "lift
		// _door_left" and "lift _door_right", which Find must match exactly.
		iTween.ScaleTo(GameObject.Find("lift _door_left"), iTween.Hash("x", 0f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		
		iTween.ScaleTo(GameObject.Find("lift _door_right"), iTween.Hash("x", 0f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));

		yield return new WaitForSeconds (2.7f);

		iTween.MoveTo(GameObject.Find("Arrow"), iTween.Hash("y", -0.1f, "time", 0.7f, "easetype", iTween.EaseType.linear, "islocal", true));

		GameObject.Find("lift_s").GetComponent<AudioSource>().Stop();
		
		// The Legs and Head animators run only during the walk and are disabled again once
		// Side_View_come arrives.
		GameObject.Find("Legs").GetComponent<Animator>().enabled = true;
		
		GameObject.Find("Head").GetComponent<Animator>().enabled = true;
		
		yield return new WaitForSeconds (0.1f);
		
		GameObject.Find("walk_s").GetComponent<AudioSource>().Play();
		
		iTween.MoveTo(GameObject.Find("Side_View_come"), iTween.Hash("x", -3.22f, "y", -1.81f, "time", 3.6f, "easetype", iTween.EaseType.linear, "islocal", true));
		
		iTween.ScaleTo(GameObject.Find("Side_View_come"), iTween.Hash("x", 1f, "y", 1f, "time", 3.6f, "easetype", iTween.EaseType.linear, "islocal", true));
		
		yield return new WaitForSeconds (3.6f);

		// The doors close back to x scales of 1.2 and 1.21 over 2.7 s. The sequence does not wait
		// for this before swapping characters.
		iTween.ScaleTo(GameObject.Find("lift _door_left"), iTween.Hash("x", 1.2f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		
		iTween.ScaleTo(GameObject.Find("lift _door_right"), iTween.Hash("x", 1.21f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		
		GameObject.Find("D").GetComponent<SpriteRenderer>().enabled = true;
		
		GameObject.Find("up").GetComponent<SpriteRenderer>().enabled = false;
		
		GameObject.Find("walk_s").GetComponent<AudioSource>().Stop();
		
		GameObject.Find("Legs").GetComponent<Animator>().enabled = false;
		
		GameObject.Find("Head").GetComponent<Animator>().enabled = false;
		
		yield return new WaitForSeconds (0.01f);

		// Disabling an Animator leaves its transforms in their last pose. These near-instant
		// rotations square leg_left and leg_right to z 0.
		iTween.RotateTo(GameObject.Find("leg_left"), iTween.Hash("z", 0f, "time", 0.01f, "easetype", iTween.EaseType.linear, "islocal", true));
		
		iTween.RotateTo(GameObject.Find("leg_right"), iTween.Hash("z", 0f, "time", 0.01f, "easetype", iTween.EaseType.linear, "islocal", true));
		
		yield return new WaitForSeconds (0.01f);
		
		// The same ch value chooses the swap, so each arrival object is replaced by its own
		// treatment object: 1 to Ch_Boy_1, 2 to Ch_Boy_2, 3 to Ch_Girl_1 and 4 to Ch_Girl_2.
		if (GameManager.Instance.ch == 1) {
			
			Character_1_C.SetActive(false);
			
			Ch_Boy_1.SetActive(true);
			
		}
		
		if (GameManager.Instance.ch == 2) {
			
			Character_2_C.SetActive(false);
			
			Ch_Boy_2.SetActive(true);
			
		}
		
		if (GameManager.Instance.ch == 3) {
			
			Character_3_C.SetActive(false);
			
			Ch_Girl_1.SetActive(true);
			
		}
		
		if (GameManager.Instance.ch == 4) {
			
			Character_4_C.SetActive(false);
			
			Ch_Girl_2.SetActive(true);
		}

		Wounds.SetActive (true);

		yield return new WaitForSeconds (1);

		// The pulse toward scale 1.2 and the enabled button start the spray step.
		iTween.ScaleTo(GameObject.Find("Spray_Bottle"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 0.3f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));

		GameObject.Find("Spray_Bottle").GetComponent<tk2dButton>().enabled = true;
		
	}
}
