using UnityEngine;

public class bombing : MonoBehaviour {

	public WeaponLauncher bbb;
	// Use this for initialization
	void Start () {
	
		InvokeRepeating ("startBombing", 0F, 1f);
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}

	void startBombing(){

		// The integer Range gives a delay of 0, 1 or 2 seconds.
		Invoke ("fir", Random.Range (0, 3));
	}

	void fir(){
		RaycastHit hit;

		// Drops only when the forward ray hits a ground-tagged collider.
		if (Physics.Raycast (transform.position, transform.forward,out hit)) {
			if(hit.collider.gameObject.tag=="ground"){
				bbb.Shoot ();
			}
		}
	}
}
