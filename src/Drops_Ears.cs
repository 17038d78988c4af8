/*
 * Empty behaviour: Start and Update are present but do nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using ralsanix;

public class Drops_Ears : MonoBehaviour {

    

	void Start () {
	
	}
	
	void Update () {

	}
}
