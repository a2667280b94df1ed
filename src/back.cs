using UnityEngine;

public class back : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// The menu2 scene is loaded by name and must be in the build.
		if (Input.GetKeyDown (KeyCode.Escape)) {

			Application.LoadLevel("menu2");
		
		}
	}
}
