/*
 * Eases hoMove1's speed toward sp, then toward zero after 130 s, firing wl every 3 s from 85 s
 * while an EnemyJet exists.
 */
using UnityEngine;

public class VRDemoSceneAI : MonoBehaviour {

	public hoMove1 hm;
	public float sp;
	float speed;
	public WeaponLauncher wl;
	float rate;

	public static bool CompCheck ;

	void Start () {
		sp = 150;
		rate = 0.2f;
		InvokeRepeating ("shoot", 85, 3);
		Invoke ("less",130);
		CompCheck = false;

	}

	void LateUpdate () {

		speed = Mathf.Lerp (speed, sp, Time.deltaTime * rate);
		if ( !CompCheck  ) {
			hm.ChangeSpeed (speed);
		}

		// Reaching point 24 stops speed updates.
		if (hm.currentPoint == 24) {
			CompCheck = true;
		}
	}


	void shoot(){
		if (GameObject.FindGameObjectWithTag ("EnemyJet") != null) {
			wl.Shoot ();
		}
	}

	void less(){
		sp = 0;
		rate =  0.07f;
	}

}
