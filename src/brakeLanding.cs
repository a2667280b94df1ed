/*
 * While the static gamepad flag is on, maps gamepad buttons to the JetController on the object
 * tagged Player: button 0 or L starts landing, and holding button 1 brakes until release.
 */
using UnityEngine;

public class brakeLanding : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerControlsSwitch.isGamePadStatus == true) {
			if (Input.GetButtonDown ("joystick button 0") || Input.GetKeyDown(KeyCode.L)) {
				LandingMechanism ();
			}
			if (Input.GetButtonDown ("joystick button 1")) {
				StartBrake ();
			
			} else if (Input.GetButtonUp ("joystick button 1")) {
				StopBrake ();
			}
		}
	}


	/// <summary>
	/// Each call looks up the Player object anew; none of these methods caches it.
	/// </summary>
	public void StartBrake(){
		GameObject.FindGameObjectWithTag ("Player").GetComponent<JetController> ().StartBrake ();
	}
	public void StopBrake(){
		GameObject.FindGameObjectWithTag ("Player").GetComponent<JetController> ().StopBrake ();
	}
	public void LandingMechanism(){
		GameObject.FindGameObjectWithTag ("Player").GetComponent<JetController> ().LandingMechanism ();
	}
}
