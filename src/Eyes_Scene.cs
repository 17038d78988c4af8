/*
 * Drives the eye-care scene. Start fixes the camera aspect, sets hint sprites bobbing and starts
 * Ch_Comes, which brings the chosen character out of the lift and then unlocks the cupboard door.
 * Each later step is a coroutine that disables its own button, runs timed iTween moves and finally
 * enables the next button or collider. For example, the first door opening unlocks the dropper,
 * the dropper press readies the drop for Drops_Eyes_Coll, and a second door opening unlocks the
 * cotton tool. Besides the inspector-set character objects, the class keeps only the door count
 * and the name of the lens on show; everything else is looked up by name with GameObject.Find on
 * each use.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using ralsanix;

public class Eyes_Scene : MonoBehaviour {

	/// <summary>
	/// Walking versions of the four characters; Ch_Comes activates the one whose number equals
	/// GameManager.Instance.ch and deactivates it again once the walk-in ends.
	/// </summary>
	public GameObject Character_1_C;
	public GameObject Character_2_C;
	public GameObject Character_3_C;
	public GameObject Character_4_C;

	/// <summary>
	/// Objects swapped in for Character_N_C at the end of Ch_Comes, in the same 1 to 4 order: ch 3
	/// turns off Character_3_C and turns on Ch_Girl_1.
	/// </summary>
	public GameObject Ch_Boy_1;
	public GameObject Ch_Boy_2;
	public GameObject Ch_Girl_1;
	public GameObject Ch_Girl_2;
	/// <summary>
	/// Activated at the end of Ch_Comes, right after the character swap.
	/// </summary>
	public GameObject Wounds;
	/// <summary>
	/// How many times Door_Btn has run; 1 selects the dropper branch, 2 the cotton branch, and
	/// higher counts match neither.
	/// </summary>
	int door;
	/// <summary>
	/// Name of the Test_Glass_ sprite currently shown, or empty before any lens is chosen;
	/// Glass_Select hides it before showing the next.
	/// </summary>
	string shownGlass = string.Empty;
	void Start () {
			// Forces a 3:2 aspect whatever the screen shape, so the fixed local coordinates used
			// by the tweens frame the same way everywhere.
			Camera.main.aspect = 1.5f;
			ElneRex.ShowAddBanner (ElneRex.BannerPosition.BOTTOM);
			StartCoroutine (Ch_Comes ());
				// Each hint ping-pongs between its scene position and the target given here every
				// 0.6 s; later steps only toggle the SpriteRenderer, so these loops keep running
				// while a hint is hidden.
				iTween.MoveTo (GameObject.Find ("H_I"), iTween.Hash ("x", -2.31f, "y", 0f, "time", 0.6f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));	
				iTween.MoveTo (GameObject.Find ("H_T"), iTween.Hash ("x", 2.28f,"y", -1.31f, "time", 0.6f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));	
				iTween.MoveTo (GameObject.Find ("H_Tu"), iTween.Hash ("x", 3.13f,"y", -0.2f, "time", 0.6f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));	
				iTween.MoveTo (GameObject.Find ("H_g"), iTween.Hash ("x", 2.450f,"y", 0.020f, "time", 0.6f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));	
	}

	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// The door's x scale goes to -0.6 over 1.5 s, then the branch for the current count brings out
	/// a tool and scales the door back to 1. With door at 3 or more, only the flip and particles
	/// run, and the door keeps its -0.6 scale.
	/// </summary>
	IEnumerator Door_Btn()
	{
		door++;
		// Disabled straight away, before the wait, so repeated taps don't push the count forward.
		GameObject.Find ("CupBoard_Door").GetComponent<tk2dButton> ().enabled = false;
		yield return new WaitForSeconds (0.1f);
			
		 	GameObject.Find ("H_I").GetComponent<SpriteRenderer>().enabled = false;

				iTween.ScaleTo (GameObject.Find ("CupBoard_Door"),
					iTween.Hash ("x", -0.6f, "time", 1.5f,
						"easetype", iTween.EaseType.linear, "islocal", true));	
				StartCoroutine (Particle ());
				yield return new WaitForSeconds (1.5f);
			
			if(door==1)
			{
				// Sorting orders 335 and 330 put Drops_Btn_Front in front of Drop_Btn, and both
				// are set before the dropper moves out.
				GameObject.Find ("Drops_Btn_Front").GetComponent<SpriteRenderer> ().sortingOrder = 335;
				GameObject.Find ("Drop_Btn").GetComponent<SpriteRenderer> ().sortingOrder = 330;
			iTween.ScaleTo (GameObject.Find ("Dropers"),
				iTween.Hash ("x", 1f, "y", 1f, "time", 1.5f,
					"easetype", iTween.EaseType.linear, "islocal", true));
			iTween.MoveTo (GameObject.Find ("Dropers"),
					iTween.Hash ("x", -2.860f, "y", -1.450, "time", 1.5f,
						"easetype", iTween.EaseType.linear, "islocal", true));
					yield return new WaitForSeconds (1.5f);
						iTween.ScaleTo (GameObject.Find ("CupBoard_Door"),
							iTween.Hash ("x", 1f, "time", 1.5f,
								"easetype", iTween.EaseType.linear, "islocal", true));
					iTween.MoveTo (GameObject.Find ("Drops"),
						iTween.Hash ("x", -2.853f, "y", -0.17,
							"time", 1.5f,
							"easetype", iTween.EaseType.linear, "islocal", true));
					yield return new WaitForSeconds (1.5f);
					// The pulse ping-pongs between the current scale and 1.2 every 0.3 s until
					// Drops_Press scales Dropersss back to 1; its button is enabled only now,
					// after 3 s of dropper motion.
					iTween.ScaleTo (GameObject.Find ("Dropersss"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 0.3f,
						"easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
				GameObject.Find ("Dropersss").GetComponent<tk2dButton> ().enabled = true;
				StartCoroutine (Particle ());
			}
			if(door==2)
			{
				StartCoroutine (Particle ());
				// Cotton_Btn is raised to sorting order 335 before it grows to 1.5 and moves; then
				// the door closes and the Tusor button and its H_Tu hint are enabled.
				GameObject.Find ("Cotton_Btn").GetComponent<SpriteRenderer> ().sortingOrder = 335;
				iTween.ScaleTo (GameObject.Find ("Cotton_Btn"), iTween.Hash ("x", 1.5f, "y", 1.5f, "time", 1.5f,
					"easetype", iTween.EaseType.linear, "islocal", true));
				iTween.MoveTo (GameObject.Find ("Cotton_Btn"),
					iTween.Hash ("x", -2.340f, "y", -1.425, "time", 1.5f,
						"easetype", iTween.EaseType.linear, "islocal", true));
				yield return new WaitForSeconds (1.5f);
				iTween.ScaleTo (GameObject.Find ("CupBoard_Door"),
					iTween.Hash ("x", 1f, "time", 1.5f,
						"easetype", iTween.EaseType.linear, "islocal", true));
				GameObject.Find ("H_Tu").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find ("Tusor_Btn").GetComponent<tk2dButton> ().enabled = true;
				StartCoroutine (Particle ());

			}
	}
	/// <summary>
	/// Runs when the pulsing dropper is pressed. Its button and BoxCollider are switched off right
	/// after the first 0.1 s wait, so the roughly 7.9 s sequence cannot start twice.
	/// </summary>
	IEnumerator Drops_Press()
	{
		yield return new WaitForSeconds (0.1f);
		StartCoroutine (Particle ());
		GameObject.Find ("Dropersss").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Dropersss").GetComponent<BoxCollider> ().enabled = false;
		iTween.ScaleTo (GameObject.Find ("Dropersss"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.3f,
			"easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (0.3f);
		// Drops dips from y -0.17, where Door_Btn left it, to -0.86; Drop_Blue's x scale then
		// grows to 1.4, and Drops returns to -0.17.
		iTween.MoveTo (GameObject.Find ("Drops"),
			iTween.Hash ("x", -2.853f, "y", -0.860f,
				"time", 1.5f,
				"easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1.5f);
		iTween.ScaleTo (GameObject.Find ("Drop_Blue"), iTween.Hash ("x", 1.4f, "time", 1.5f,
			"easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1.5f);
			iTween.MoveTo (GameObject.Find ("Drops"),
				iTween.Hash ("x", -2.853f, "y", -0.17,
					"time", 1.5f,
					"easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1.5f);
			iTween.MoveTo (GameObject.Find ("Dropers"), iTween.Hash ("x", -6.6f, "y", -1.450, "time", 1.5f,
				"easetype", iTween.EaseType.linear, "islocal", true));

		yield return new WaitForSeconds (1.5f);
		// Drops swings below the face to (-0.3, -2) tilted to z -131; the tween and the following
		// wait both take 1.5 s, so Drag is added only once it has stopped.
		iTween.MoveTo (GameObject.Find ("Drops"), iTween.Hash ("x", -0.3f, "y", -2.0, "time", 1.5f,
			"easetype", iTween.EaseType.linear, "islocal", true));
		iTween.RotateTo (GameObject.Find ("Drops"),
			iTween.Hash ("z", -131f, "time", 1.5f,
				"easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1.5f);

		StartCoroutine (Particle ());
		// Enabling drop_b's BoxCollider at the same moment lets its contact with Ch_Coll reach
		// OnTriggerEnter in Drops_Eyes_Coll, which checks for exactly these two names.
		GameObject.Find ("Drops").AddComponent<Drag> ();
		GameObject.Find ("drop_b").GetComponent<BoxCollider> ().enabled = true;
	}
	/// <summary>
	/// Disables Tissue_Box_Btn and its H_T hint, both enabled by Drops_Eyes_Coll. It then slides
	/// the box and moves and scales Tissue into place. Finally it enables the Tissue_Clean sprite
	/// and collider and the sweat colliders, then slides the box to (2.34, -1.27).
	/// </summary>
	IEnumerator Tissue_Btn()
	{
		yield return new WaitForSeconds (0.1f);
		StartCoroutine (Particle ());
		GameObject.Find ("Tissue_Box_Btn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("H_T").GetComponent<SpriteRenderer>().enabled = false;
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (GameObject.Find ("Tissue_Box_Btn"), iTween.Hash ("x", 1.940f, "y", -1.1f, "time", 1.5f,
			"easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("Tissue_Box").GetComponent<SpriteRenderer> ().sortingOrder = 100;
		GameObject.Find ("Tissue_Box").GetComponent<SpriteRenderer> ().sortingOrder = 9;
		iTween.MoveTo (GameObject.Find ("Tissue"), iTween.Hash ("x", 3.430f, "y", 0.02f, "time", 1.5f,
			"easetype", iTween.EaseType.linear, "islocal", true));
		iTween.ScaleTo (GameObject.Find ("Tissue"), iTween.Hash ("x", 1f, "y", 1f, "time", 1.5f,
			"easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("Tissue_Clean").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find ("Tissue_Clean").GetComponent<BoxCollider>().enabled = true;
		// Names with spaces and brackets must match the scene exactly, since GameObject.Find
		// returns null for an unknown name and GetComponent on null throws.
		GameObject.Find ("sweat (2)").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find ("sweat (3)").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find ("sweat (4)").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find ("sweat (5)").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find ("sweat (6)").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find ("sweat (7)").GetComponent<BoxCollider>().enabled = true;
		iTween.MoveTo (GameObject.Find ("Tissue_Box_Btn"),
			iTween.Hash ("x", 2.34f, "y",-1.27f,
				"time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1.5f);
		StartCoroutine (Particle ());
	}
	/// <summary>
	/// The Tusor button slides in, and Cotton_Tusor is raised to sorting order 501, grows, travels
	/// and is turned upright. Cotton_In_Tusor is then shown, and the pair heads to (0.21, -2.26).
	/// </summary>
	IEnumerator Tusor_Btn()
	{
		yield return new WaitForSeconds (0.1f);
		StartCoroutine (Particle ());

		GameObject.Find ("H_Tu").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("Tusor_Btn").GetComponent<tk2dButton> ().enabled = false;
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (GameObject.Find ("Tusor_Btn"), iTween.Hash ("x", 2.69f, "time", 2.7f,
			"easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (2.7f);

		GameObject.Find ("Cotton_Tusor").GetComponent<SpriteRenderer> ().sortingOrder = 501;
		iTween.MoveTo (GameObject.Find ("Cotton_Tusor"), iTween.Hash ("x", 2.960f, "y", -2.26f,
			"time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.ScaleTo (GameObject.Find ("Cotton_Tusor"), iTween.Hash ("x", 1f, "y", 1f,
				"time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (2.7f);
		iTween.MoveTo (GameObject.Find ("Tusor_Btn"), iTween.Hash ("x", 3.78f,"time", 1.5f,
			"easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("Cotton_Tusor"), iTween.Hash ("x", -1.921f,"y", -1.423f,
			"time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (2.70f);
		iTween.RotateTo (GameObject.Find ("Cotton_Tusor"), iTween.Hash ("z", 0f, "time", 1.5f,
			"easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1.50f);
		GameObject.Find ("Cotton_In_Tusor").GetComponent<SpriteRenderer>().enabled = true;
		yield return new WaitForSeconds (1.5f);
		iTween.MoveTo (GameObject.Find ("Cotton_Tusor"), iTween.Hash ("x", 0.21f, "y", -2.26f, "time", 2.7f
			, "easetype", iTween.EaseType.linear, "islocal", true));
		// This wait is 1.5 s while the move takes 2.7 s, so the colliders below, including
		// Red_Eyes, are enabled about 1.2 s before Cotton_Tusor stops.
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("Cotton_Tusor").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find ("Cotton_In_Tusor").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find ("Red_Eyes").GetComponent<BoxCollider> ().enabled = true;
			StartCoroutine (Particle ());
	}
	/// <summary>
	/// Slides both chart grids off and back with a bounce, then shows the chart check and unlocks
	/// the lens buttons.
	/// </summary>
	IEnumerator Glass_Btn()
	{
		yield return new WaitForSeconds (0.1f);
		StartCoroutine (Particle ());
		GameObject.Find ("H_g").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find ("Glass_Check_Btn").GetComponent<tk2dButton> ().enabled = false;
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (GameObject.Find ("White_Grid"), iTween.Hash ("x", -10f, "time", 2.7f,
			"easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("No_Grid"), iTween.Hash ("x", 10f, "time", 2.7f,
			"easetype", iTween.EaseType.linear, "islocal", true));
				// The return is issued 2.1 s into the 2.7 s slide-out, 0.6 s before the grids
				// would reach x -10 and 10; the bounce ease then brings both back toward x 0.
				yield return new WaitForSeconds (2.1f);
					iTween.MoveTo (GameObject.Find ("White_Grid"), iTween.Hash ("x", 0f, "time", 2.7f,
						"easetype", iTween.EaseType.easeInBounce, "islocal", true));
					iTween.MoveTo (GameObject.Find ("No_Grid"), iTween.Hash ("x", 0f, "time", 2.7f,
						"easetype", iTween.EaseType.easeInBounce, "islocal", true));
		yield return new WaitForSeconds (2.7f);
		GameObject.Find ("G_Check").GetComponent<SpriteRenderer> ().enabled = true;
		// a runs from 1 to 4, enabling No_1 through No_4, whose handlers call Glass_Select.
		for (int a = 1; a < 5; a++) {
			GameObject.Find ("No_" + a).GetComponent<tk2dButton> ().enabled = true;
		}
		StartCoroutine (Particle ());
	}
	/// <summary>
	/// The lens buttons No_1 to No_4 send their own names; each shows its lens.
	/// </summary>
	void No_1 () { StartCoroutine (Glass_Select (1)); }
	void No_2 () { StartCoroutine (Glass_Select (2)); }
	void No_3 () { StartCoroutine (Glass_Select (3)); }
	void No_4 () { StartCoroutine (Glass_Select (4)); }
	/// <summary>
	/// Choosing 2 then 3 hides Test_Glass_2 and shows Test_Glass_3. Choosing the same lens twice
	/// hides and reshows it, so it stays visible. Lenses 1 to 3 can be picked in any order and as
	/// often as liked; lens 4 ends the test.
	/// </summary>
	IEnumerator Glass_Select(int n)
	{
		yield return new WaitForSeconds (0.1f);
		StartCoroutine (Particle ());

		if (shownGlass != string.Empty) {
			GameObject.Find (shownGlass).GetComponent<SpriteRenderer> ().enabled = false;
		}

		GameObject.Find ("Test_Glass_"+n).GetComponent<SpriteRenderer> ().enabled = true;

		shownGlass = "Test_Glass_" + n;
		if(n==4)
		{
			// Every lens button is disabled at once, so no further choice can restart the closing
			// sequence during its 2.7 s wait.
			for (int a = 1; a < 5; a++) {

				GameObject.Find ("No_" + a).GetComponent<tk2dButton> ().enabled = false;

			}

				yield return new WaitForSeconds (2.7f);
			GameObject.Find ("lip1_ch").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("lip3_ch").GetComponent<SpriteRenderer> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("White_Grid"), iTween.Hash ("x", 10f, "time", 2.7f,
				"easetype", iTween.EaseType.easeInBounce, "islocal", true));
			iTween.MoveTo (GameObject.Find ("No_Grid"), iTween.Hash ("x", -10f, "time", 2.7f,
				"easetype", iTween.EaseType.easeInBounce, "islocal", true));
						GameObject.Find ("Glasses").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("G_Check").GetComponent<SpriteRenderer> ().enabled = false;
			
						StartCoroutine (Particle ());
				iTween.MoveTo (GameObject.Find ("Next_Btn"), iTween.Hash ("x", -4.020f, "y", -2.5f, "time", 3.6f,
					"easetype", iTween.EaseType.easeOutBounce, "islocal", true));

						yield return new WaitForSeconds (2.5f);
						StartCoroutine (Particle ());
					}
	}
	/// <summary>
	/// Feedback burst started by every step: after 0.1 s it calls elnerex.click and
	/// elnerex.particles_3 and replays four particle systems found by name, which must be active
	/// since GameObject.Find skips inactive objects.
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
	/// <summary>
	/// Sets GameManager.Instance.eyes to 1 and LoadingScene.SceneNumber to 8, then loads the scene
	/// named LoadingScene; both values are written before the load is requested.
	/// </summary>
	IEnumerator Next()
	{
		yield return new WaitForSeconds (0.1f);
		elnerex.click ();
		GameManager.Instance.eyes = 1;
		LoadingScene.SceneNumber = 8;
		UnityEngine.SceneManagement.SceneManager.LoadScene ("LoadingScene");
	}		
	/// <summary>
	/// With ch outside 1 to 4, no character is activated, yet the lift, walk and unlock steps still
	/// run. It takes 0.1 + 2.7 + 0.1 + 3.6 + 0.01 + 0.01 + 1 = 7.52 s before the cupboard door is
	/// unlocked.
	/// </summary>
	IEnumerator Ch_Comes()
	{
		yield return new WaitForSeconds (0.1f);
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
			GameObject.Find("D").GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find("up").GetComponent<SpriteRenderer>().enabled=true;
		iTween.MoveTo (GameObject.Find ("Arrow"), iTween.Hash ("y", -0.320f, "time", 0.3f,
			"easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.loop));
			GameObject.Find ("lift_s").GetComponent<AudioSource> ().Play ();
			// Both lift door halves scale to 0 in x over 2.7 s, matching the wait below, and are
			// scaled back to 1.2 and 1.3 after the walk.
			iTween.ScaleTo (GameObject.Find ("lift _door_left"), iTween.Hash ("x", 0f, "time", 2.7f,
					"easetype", iTween.EaseType.linear, "islocal", true));
			iTween.ScaleTo (GameObject.Find ("lift _door_right"), iTween.Hash ("x",0f, "time", 2.7f,
					"easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (2.7f);
		iTween.MoveTo (GameObject.Find ("Arrow"), iTween.Hash ("y", -0.1f, "time", 0.7f,
			"easetype", iTween.EaseType.linear, "islocal", true));
			GameObject.Find ("lift_s").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("Legs").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Head").GetComponent<Animator> ().enabled = true;
			yield return new WaitForSeconds (0.1f);
				GameObject.Find ("walk_s").GetComponent<AudioSource> ().Play ();
			iTween.MoveTo (GameObject.Find ("Side_View_come"), iTween.Hash ("x", -3.22f,
				"y", -1.81f, "time", 3.6f,
				"easetype", iTween.EaseType.linear, "islocal", true));
			iTween.ScaleTo (GameObject.Find ("Side_View_come"), iTween.Hash ("x", 1f, "y", 1f, "time", 3.6f,
				"easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (3.6f);
			iTween.ScaleTo (GameObject.Find ("lift _door_left"), iTween.Hash ("x", 1.2f, "time", 2.7f,
				"easetype", iTween.EaseType.linear, "islocal", true));
			iTween.ScaleTo (GameObject.Find ("lift _door_right"), iTween.Hash ("x",1.3f, "time", 2.7f,
				"easetype", iTween.EaseType.linear, "islocal", true));
		GameObject.Find("D").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("up").GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find ("walk_s").GetComponent<AudioSource> ().Stop ();
			// Disabling the animators freezes the pose they left, so leg_left and leg_right are
			// rotated back to z 0 in 0.01 s before the swap.
			GameObject.Find ("Legs").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("Head").GetComponent<Animator> ().enabled = false;
		yield return new WaitForSeconds (0.01f);
		iTween.RotateTo (GameObject.Find ("leg_left"), iTween.Hash ("z",0f, "time", 0.01f,
			"easetype", iTween.EaseType.linear, "islocal", true));
				iTween.RotateTo (GameObject.Find ("leg_right"), iTween.Hash ("z",0f, "time", 0.01f,
					"easetype", iTween.EaseType.linear, "islocal", true));

				yield return new WaitForSeconds (0.01f);
		// Hands over from the walking object to its counterpart for the same ch value.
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

		Wounds.SetActive (true);
		yield return new WaitForSeconds (1);
			// The door button and its H_I hint are enabled only after a further 1 s, so no tap can
			// start Door_Btn during the walk-in.
			GameObject.Find ("CupBoard_Door").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("H_I").GetComponent<SpriteRenderer>().enabled = true;
	}
}
