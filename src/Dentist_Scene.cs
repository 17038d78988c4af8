/*
 * Runs the dental treatment scene as a chain of timed coroutines that animate named scene objects
 * with iTween. Start fixes the camera aspect and starts Ch_Comes, which plays the character's
 * lift-and-walk entrance and ends by arming Magnifier_Btn. Each tool coroutine switches off its
 * own tk2dButton, slides a tool sprite into place, and turns on the colliders or the next
 * tk2dButton that the following step needs; Drill_Collider hands the drill stage on to Brush_Btn.
 * Objects are looked up by name with GameObject.Find at each use, and Find returns null for a
 * renamed or inactive object, which makes the chained GetComponent call throw.
 * GameManager.Instance.ch selects the character, and Next records the result and loads
 * LoadingScene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using ralsanix;

public class Dentist_Scene : MonoBehaviour {


	/// <summary>
	/// Walking versions of the four selectable characters. Ch_Comes activates the one whose index
	/// matches GameManager.Instance.ch (1 to 4) and deactivates it again when the entrance ends.
	/// </summary>
	public GameObject Character_1_C;
	public GameObject Character_2_C;
	public GameObject Character_3_C;
	public GameObject Character_4_C;

	/// <summary>
	/// Standing versions that replace the matching Character_N_C at the end of the entrance, in the
	/// same 1 to 4 order.
	/// </summary>
	public GameObject Stand_Ch_Boy_1;
	public GameObject Stand_Ch_Boy_2;
	public GameObject Stand_Ch_Girl_1;
	public GameObject Stand_Ch_Girl_2;

	public GameObject Stand_Ch_Boy1_Teeth;
	public GameObject Stand_Ch_Boy2_Teeth;
	public GameObject Stand_Ch_Girl_Teeth;
	public GameObject Stand_Ch_Girl2_Teeth;

	/// <summary>
	/// Foam pieces whose BoxColliders Tooth_Paste_Btn switches on once the paste is on the brush.
	/// Every element needs a BoxCollider, and an empty array skips that step.
	/// </summary>
	public GameObject [] Foam;

	/// <summary>
	/// Hidden when the injection sequence finishes, just before Next_Btn slides in.
	/// </summary>
	public GameObject Mouth;

	public int a;

	// Use this for initialization
	void Start () {

		// Fixes the main camera at a 3:2 width-to-height ratio whatever the screen, and every
		// hard-coded iTween position below is laid out against that frame.
		Camera.main.aspect = 1.5f;

		ElneRex.ShowAddBanner (ElneRex.BannerPosition.TOP);
		// Ch_Comes is the only step started here. The tool coroutines below are not started
		// anywhere in this class, and the entrance ends by enabling Magnifier_Btn's tk2dButton.
		StartCoroutine (Ch_Comes ());

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// First tool step. After a 0.1 s pause it switches off its own tk2dButton, settles the button
	/// from its 1.2 pulse back to scale 1, and moves the magnifier over 3.6 s. It arms no later
	/// control itself.
	/// </summary>
	IEnumerator Magnifier_Btn()
	{

		yield return new WaitForSeconds (0.1f);
		GameObject.Find("Magnifier_Btn").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo (GameObject.Find ("Magnifier_Btn"),iTween.Hash("x",1f,"y",1f,"time",0.3f,"easetype",iTween.EaseType.linear, "islocal",true));
		iTween.MoveTo (GameObject.Find ("Magnifier"),iTween.Hash("x",2.67f,"y",-1.15f,"time",3.6f,"easetype",iTween.EaseType.linear, "islocal",true));
		elnerex.click (); 
		StartCoroutine (Particle ());

	}

	/// <summary>
	/// Drill step. It slides Drill_Inside in world space (no islocal) and makes the three
	/// Black_Spot targets pulse to scale 2 and back and accept triggers. Drill_Collider counts them
	/// off and enables Brush_Btn after all three are cleared.
	/// </summary>
	IEnumerator Drill_Btn()
	{
		yield return new WaitForSeconds (0.1f);
		GameObject.Find("Drill_Btn").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo (GameObject.Find ("Drill_Btn"),iTween.Hash("x",1f,"y",1f,"time",0.3f,"easetype",iTween.EaseType.linear, "islocal",true));
		StartCoroutine (Particle ());
		iTween.MoveTo (GameObject.Find ("Drill_Inside"),iTween.Hash("x",2.65f,"y",-1.52f,"time",1.5f,"easetype",iTween.EaseType.linear));
		elnerex.click (); 
		iTween.ScaleTo (GameObject.Find ("Black_Spot1"),iTween.Hash("x",2f,"y",2f,"time",0.2f,"easetype",iTween.EaseType.linear, "islocal",true,"looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("Black_Spot2"),iTween.Hash("x",2f,"y",2f,"time",0.2f,"easetype",iTween.EaseType.linear, "islocal",true,"looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("Black_Spot3"),iTween.Hash("x",2f,"y",2f,"time",0.2f,"easetype",iTween.EaseType.linear, "islocal",true,"looptype", iTween.LoopType.pingPong));
		// A disabled collider raises no trigger events, so Drill_Collider.OnTriggerEnter cannot
		// see a spot until these are enabled.
		GameObject.Find ("Black_Spot1").GetComponent <BoxCollider> ().enabled = true;
		GameObject.Find ("Black_Spot2").GetComponent <BoxCollider> ().enabled = true;
		GameObject.Find ("Black_Spot3").GetComponent <BoxCollider> ().enabled = true;


	}
	/// <summary>
	/// Two-stage injection. The syringe moves in over 3.6 s, and a wait of the same length keeps
	/// Injection_Inside's own tk2dButton off until the move has finished. Injection_Liquid_Btn
	/// later switches that same button off again.
	/// </summary>
	IEnumerator Injection_Btn()
	{
		yield return new WaitForSeconds (0.1f);
		elnerex.click (); 
		GameObject.Find("Injection_Btn").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo (GameObject.Find ("Injection_Btn"),iTween.Hash("x",1f,"y",1f,"time",0.3f,"easetype",iTween.EaseType.linear, "islocal",true));
		iTween.MoveTo (GameObject.Find ("Injection_Inside"),iTween.Hash("x",-2.43f,"y",-2.06f,"time",3.6f,"easetype",iTween.EaseType.linear, "islocal",true));
		yield return new WaitForSeconds (3.6f);
		GameObject.Find("Injection_Inside").GetComponent<tk2dButton> ().enabled = true;


	}
	/// <summary>
	/// Plays the injection out in two 4.5 s halves. First the plunger I_B travels while Blue_Liquid
	/// shrinks to zero width. Then the pale tooth drops to y -7 and the syringe leaves. Only after
	/// the second half does the mouth hide and Next_Btn bounce in.
	/// </summary>
	IEnumerator Injection_Liquid_Btn()
	{
		yield return new WaitForSeconds (0.1f);
		StartCoroutine (Particle ());
		GameObject.Find("Injection_Inside").GetComponent<tk2dButton> ().enabled = false;
		elnerex.click (); 
		GameObject.Find("Lib1").GetComponent<ParticleSystem> ().Play();
		GameObject.Find("Lib2").GetComponent<ParticleSystem> ().Play();
		iTween.MoveTo (GameObject.Find ("I_B"),iTween.Hash("x",0.553f,"y",0.543f,"time",4.5f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.ScaleTo (GameObject.Find ("Blue_Liquid"),iTween.Hash("x",0f,"time",4.5f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds (4.5f);
		StartCoroutine (Particle ());
		iTween.MoveTo (GameObject.Find ("Single_Pale_Teeth"),iTween.Hash("x",-1.153f,"y",-7f,"time",4.5f,"easetype",iTween.EaseType.linear,"islocal",true));
		// Raises the tooth's sorting order to 299, so it draws over any sprite in its layer with a
		// lower order as it falls.
		GameObject.Find ("Single_Pale_Teeth").GetComponent<SpriteRenderer> ().sortingOrder = 299 ;
		iTween.MoveTo (GameObject.Find ("Injection_Inside"),iTween.Hash("x",-12.43f,"y",-2.06f,"time",3.6f,"easetype",iTween.EaseType.linear, "islocal",true));
		elnerex.click (); 
		GameObject.Find("Lib1").GetComponent<ParticleSystem> ().Play();
		GameObject.Find("Lib2").GetComponent<ParticleSystem> ().Play();
		// Blade_Btn is armed mid-sequence, 4.5 s before Next_Btn arrives, so both can be available
		// at the same time.
		GameObject.Find ("Blade_Btn").GetComponent<tk2dButton> ().enabled = true;
		yield return new WaitForSeconds (4.5f);
		Mouth.SetActive (false);
		iTween.MoveTo (GameObject.Find ("Next_Btn"),iTween.Hash("x",-4.02f,"y",-2.5f,"time",3.6f,"easetype",iTween.EaseType.easeOutBounce,"islocal",true));
		StartCoroutine (Particle ());
	}
	/// <summary>
	/// Blade step. It moves the blade in and makes five Yellow_Scale targets and one Black_Scale
	/// target pulse and accept triggers right away, while B_Box_Coll's collider waits until the 3.6
	/// s blade move has ended.
	/// </summary>
	IEnumerator Blade_Btn()
	{
		yield return new WaitForSeconds (0.1f);
		StartCoroutine (Particle ());
		GameObject.Find("Blade_Btn").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo (GameObject.Find ("Blade_Btn"),iTween.Hash("x",1f,"y",1f,"time",0.3f,"easetype",iTween.EaseType.linear, "islocal",true));
		iTween.MoveTo (GameObject.Find ("Blade_Inside"),iTween.Hash("x",2.67f,"y",-1.15f,"time",3.6f,"easetype",iTween.EaseType.linear, "islocal",true));
		elnerex.click (); 
		iTween.ScaleTo (GameObject.Find ("Yellow_Scale1"),iTween.Hash("x",1f,"y",1f,"time",0.2f,"easetype",iTween.EaseType.linear, "islocal",true,"looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("Yellow_Scale2"),iTween.Hash("x",1f,"y",1f,"time",0.2f,"easetype",iTween.EaseType.linear, "islocal",true,"looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("Yellow_Scale3"),iTween.Hash("x",1f,"y",1f,"time",0.2f,"easetype",iTween.EaseType.linear, "islocal",true,"looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("Yellow_Scale4"),iTween.Hash("x",1f,"y",1f,"time",0.2f,"easetype",iTween.EaseType.linear, "islocal",true,"looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("Yellow_Scale5"),iTween.Hash("x",1f,"y",1f,"time",0.2f,"easetype",iTween.EaseType.linear, "islocal",true,"looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("Black_Scale1"),iTween.Hash("x",1f,"y",1f,"time",0.2f,"easetype",iTween.EaseType.linear, "islocal",true,"looptype", iTween.LoopType.pingPong));
		GameObject.Find ("Yellow_Scale1").GetComponent <BoxCollider> ().enabled = true;
		GameObject.Find ("Yellow_Scale2").GetComponent <BoxCollider> ().enabled = true;
		GameObject.Find ("Yellow_Scale3").GetComponent <BoxCollider> ().enabled = true;
		GameObject.Find ("Yellow_Scale4").GetComponent <BoxCollider> ().enabled = true;
		GameObject.Find ("Yellow_Scale5").GetComponent <BoxCollider> ().enabled = true;
		GameObject.Find ("Black_Scale1").GetComponent <BoxCollider> ().enabled = true;
		GameObject.Find("Lib1").GetComponent<ParticleSystem> ().Play();
		GameObject.Find("Lib2").GetComponent<ParticleSystem> ().Play();
		StartCoroutine (Particle ());


		yield return new WaitForSeconds (3.6f);
		GameObject.Find ("B_Box_Coll").GetComponent <BoxCollider> ().enabled = true;



	}
	/// <summary>
	/// Brush step. Once the brush's 3.6 s move ends, Tooth_Paste_Btn starts pulsing at 1.2 and its
	/// tk2dButton is enabled.
	/// </summary>
	IEnumerator Brush_Btn()
	{
		yield return new WaitForSeconds (0.1f);
		StartCoroutine (Particle ());
		GameObject.Find("Brush_Btn").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo (GameObject.Find ("Brush_Btn"),iTween.Hash("x",1f,"y",1f,"time",0.3f,"easetype",iTween.EaseType.linear, "islocal",true));
		iTween.MoveTo (GameObject.Find ("Brush_Inside"),iTween.Hash("x",3.66f,"y",-3f,"time",3.6f,"easetype",iTween.EaseType.linear, "islocal",true));
		elnerex.click (); 

		yield return new WaitForSeconds (3.6f);
		iTween.ScaleTo (GameObject.Find ("Tooth_Paste_Btn"),iTween.Hash("x",1.2f,"y",1.2f,"time",0.2f,"easetype",iTween.EaseType.linear, "islocal",true,"looptype", iTween.LoopType.pingPong));
		GameObject.Find("Tooth_Paste_Btn").GetComponent<tk2dButton> ().enabled = true;

	}


	/// <summary>
	/// Paste step, about 6.7 s in total. The tube moves to the brush (3.6 s), then squeezes while
	/// Paste_On_Brush grows to x 0.5 (1.5 s), then flies off-screen (1.5 s). Only then do the brush
	/// and every Foam piece get their colliders.
	/// </summary>
	IEnumerator Tooth_Paste_Btn()
	{
		yield return new WaitForSeconds (0.1f);
		StartCoroutine (Particle ());
		elnerex.click (); 
		GameObject.Find("Tooth_Paste_Btn").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo (GameObject.Find ("Tooth_Paste_Btn"),iTween.Hash("x",1f,"y",1f,"time",0.2f,"easetype",iTween.EaseType.linear, "islocal",true));
		iTween.MoveTo (GameObject.Find ("Tooth_Paste_Inside"),iTween.Hash("x",2.33f,"y",-2.405f,"time",3.6f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds (3.6f);
		iTween.MoveTo (GameObject.Find ("Tooth_Paste_Inside"),iTween.Hash("x",2.79f,"y",-2.405f,"time",1.5f,"easetype",iTween.EaseType.linear, "islocal",true));
		iTween.ScaleTo (GameObject.Find ("Paste_On_Brush"),iTween.Hash("x",0.5f,"time",1.5f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds (1.5f);
		iTween.MoveTo (GameObject.Find ("Tooth_Paste_Inside"),iTween.Hash("x",12.79f,"y",9.85f,"time",1.5f,"easetype",iTween.EaseType.linear, "islocal",true));
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("Brush_Inside").GetComponent <BoxCollider> ().enabled = true;
		for(int i=0;i<Foam.Length;i++){
			// This throws if a Foam element is null or lacks a BoxCollider, and any later elements
			// stay disabled.
			Foam [i].GetComponent <BoxCollider>().enabled =true;
		}


	}
	/// <summary>
	/// Tusor step. After the 3.6 s move, the five germs get colliders and rock between their
	/// starting angle and z = -5 degrees. Tusor_Back's collider is enabled alongside them.
	/// </summary>
	IEnumerator Tusor_Btn()
	{
		yield return new WaitForSeconds (0.1f);
		StartCoroutine (Particle ());
		GameObject.Find("Tusor_Btn").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo (GameObject.Find ("Tusor_Btn"),iTween.Hash("x",1f,"y",1f,"time",0.3f,"easetype",iTween.EaseType.linear, "islocal",true));
		iTween.MoveTo (GameObject.Find ("Tusor_Inside"),iTween.Hash("x",3.18f,"y",-2.13f,"time",3.6f,"easetype",iTween.EaseType.linear, "islocal",true));
		yield return new WaitForSeconds (3.6f);
		GameObject.Find ("germs1").GetComponent <BoxCollider> ().enabled = true;
		GameObject.Find ("germs2").GetComponent <BoxCollider> ().enabled = true;
		GameObject.Find ("germs3").GetComponent <BoxCollider> ().enabled = true;
		GameObject.Find ("germs4").GetComponent <BoxCollider> ().enabled = true;
		GameObject.Find ("germs5").GetComponent <BoxCollider> ().enabled = true;
		iTween.RotateTo (GameObject.Find ("germs1"),iTween.Hash("z",-5f,"time",0.3f,"easetype",iTween.EaseType.linear, "islocal",true,"looptype", iTween.LoopType.pingPong));
		iTween.RotateTo (GameObject.Find ("germs2"),iTween.Hash("z",-5f,"time",0.3f,"easetype",iTween.EaseType.linear, "islocal",true,"looptype", iTween.LoopType.pingPong));
		iTween.RotateTo (GameObject.Find ("germs3"),iTween.Hash("z",-5f,"time",0.3f,"easetype",iTween.EaseType.linear, "islocal",true,"looptype", iTween.LoopType.pingPong));
		iTween.RotateTo (GameObject.Find ("germs4"),iTween.Hash("z",-5f,"time",0.3f,"easetype",iTween.EaseType.linear, "islocal",true,"looptype", iTween.LoopType.pingPong));
		iTween.RotateTo (GameObject.Find ("germs5"),iTween.Hash("z",-5f,"time",0.3f,"easetype",iTween.EaseType.linear, "islocal",true,"looptype", iTween.LoopType.pingPong));
		GameObject.Find ("Tusor_Back").GetComponent <BoxCollider> ().enabled = true;


	}
	/// <summary>
	/// Shared feedback burst used by most steps, and sometimes started more than once in one step.
	/// It also calls elnerex.click, so callers that call click themselves play it twice.
	/// </summary>
	IEnumerator Particle()
	{
		// The 0.1 s delay makes the burst land just after whatever the caller started in the same
		// frame.
		yield return new WaitForSeconds (0.1f);
		elnerex.click (); 
		elnerex.particles_3 ();
		GameObject.Find ("Hit_1").GetComponent<ParticleSystem> ().Play();
		GameObject.Find ("Hit_3").GetComponent<ParticleSystem> ().Play();
		GameObject.Find ("Libs1").GetComponent<ParticleSystem> ().Play();
		GameObject.Find ("Libs2").GetComponent<ParticleSystem> ().Play();
	}
	/// <summary>
	/// Sets GameManager.Instance.dental to 1 and LoadingScene.SceneNumber to 1, then loads
	/// LoadingScene by name. That scene must be in the build settings for LoadScene to succeed.
	/// </summary>
	IEnumerator Next()
	{
		yield return new WaitForSeconds (0.1f);
		elnerex.click (); 
		GameManager.Instance.dental = 1;
		LoadingScene.SceneNumber = 1;
		SceneManager.LoadScene ("LoadingScene");
	}
	/// <summary>
	/// Entrance sequence, about 8.5 s before the first tool is armed: 0.1 + 2.7 (doors open) + 0.1
	/// + 1 + 2.6 + 0.01 + 1 + 1 seconds.
	/// </summary>
	IEnumerator Ch_Comes()
	{
		yield return new WaitForSeconds (0.1f);
		// Each test is separate, and a ch outside 1 to 4 activates no walking character.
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
		// Swaps which of the D and up sprites is drawn for the lift ride. They swap back at the
		// end of the walk.
		GameObject.Find ("D").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("up").GetComponent<SpriteRenderer>().enabled=true;
		// The arrow loops toward y -0.32 while the doors open. After 2.7 s a single MoveTo sends
		// it to -0.1.
		iTween.MoveTo (GameObject.Find ("Arrow"),iTween.Hash("y",-0.32f,"time",0.3f,"easetype",iTween.EaseType.linear, "islocal",true,"looptype", iTween.LoopType.loop));
		GameObject.Find ("lift_s").GetComponent <AudioSource>().Play ();
		iTween.ScaleTo (GameObject.Find ("lift _door_left"),iTween.Hash("x",0f,"time",2.7f,"easetype",iTween.EaseType.linear, "islocal",true));
		iTween.ScaleTo (GameObject.Find ("lift _door_right"),iTween.Hash("x",0f,"time",2.7f,"easetype",iTween.EaseType.linear, "islocal",true));

		yield return new WaitForSeconds (2.7f);
		iTween.MoveTo (GameObject.Find ("Arrow"),iTween.Hash("y",-0.1f,"time",0.7f,"easetype",iTween.EaseType.linear, "islocal",true));
		GameObject.Find ("lift_s").GetComponent <AudioSource>().Stop ();
		GameObject.Find ("Legs").GetComponent <Animator> ().enabled = true;
		GameObject.Find ("Head").GetComponent <Animator> ().enabled = true;
		yield return new WaitForSeconds (0.1f);
		// The 1 s and 2.6 s waits below add up to the 3.6 s walk, so the walk sound and animators
		// stop as the character arrives. The doors start closing 1 s into the walk.
		GameObject.Find ("walk_s").GetComponent <AudioSource>().Play ();
		iTween.MoveTo (GameObject.Find ("Side_View_come"),iTween.Hash("x",-0.9f,"y",-0.33f,"time",3.6f,"easetype",iTween.EaseType.linear, "islocal",true));
		iTween.ScaleTo (GameObject.Find ("Side_View_come"),iTween.Hash("x",1f,"y",1f,"time",3.6f,"easetype",iTween.EaseType.linear, "islocal",true));

		yield return new WaitForSeconds (1f);
		iTween.ScaleTo (GameObject.Find ("lift _door_left"),iTween.Hash("x",1.2f,"time",2.7f,"easetype",iTween.EaseType.linear, "islocal",true));
		iTween.ScaleTo (GameObject.Find ("lift _door_right"),iTween.Hash("x",1.2f,"time",2.7f,"easetype",iTween.EaseType.linear, "islocal",true));
		yield return new WaitForSeconds (2.6f);
		GameObject.Find ("D").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("up").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("walk_s").GetComponent <AudioSource>().Stop ();
		GameObject.Find ("Legs").GetComponent <Animator> ().enabled = false;
		GameObject.Find ("Head").GetComponent <Animator> ().enabled = false;
		yield return new WaitForSeconds (0.01f);
		// Disabling an Animator leaves the last pose in place, so both legs are rotated back to
		// zero here.
		iTween.RotateTo (GameObject.Find ("leg_left"),iTween.Hash("z",0f,"time",1f,"easetype",iTween.EaseType.linear, "islocal",true));
		iTween.RotateTo (GameObject.Find ("leg_right"),iTween.Hash("z",0f,"time",1f,"easetype",iTween.EaseType.linear, "islocal",true));
		yield return new WaitForSeconds (1f);

		// Swaps the walking character for the standing one with the same index.
		if (GameManager.Instance.ch == 1) {
			Character_1_C.SetActive (false);
			Stand_Ch_Boy_1.SetActive (true);
		}
		if (GameManager.Instance.ch == 2) {
			Character_2_C.SetActive (false);
			Stand_Ch_Boy_2.SetActive (true);
		}
		if (GameManager.Instance.ch == 3) {
			Character_3_C.SetActive (false);
			Stand_Ch_Girl_1.SetActive (true);
		}
		if (GameManager.Instance.ch == 4) {
			Character_4_C.SetActive (false);
			Stand_Ch_Girl_2.SetActive (true);
		}
		yield return new WaitForSeconds (1f);
		iTween.ScaleTo (GameObject.Find ("Magnifier_Btn"),iTween.Hash("x",1.2f,"y",1.2f,"time",0.3f,"easetype",iTween.EaseType.linear, "islocal",true,"looptype", iTween.LoopType.pingPong));
		GameObject.Find("Magnifier_Btn").GetComponent<tk2dButton> ().enabled = true;


	}


}
