/*
 * Keeps a jet inside a rectangle on the x–z plane: after each frame, crossing any bound turns it
 * 180 degrees about its local y axis and copies the new local angles into JetController.rot.
 */
using UnityEngine;

public class follow : MonoBehaviour {

		public int minx ;
		public int maxX;
		public int minz;
		public int maxz;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void LateUpdate () {
		// Only one bound is handled per frame, z first.
		if (transform.position.z >= maxz) {
			transform.Rotate(new Vector3(0,180,0));
			GetComponent<JetController>().rot = transform.localEulerAngles; 
		}
		else if(transform.position.z <= minz){
			transform.Rotate(new Vector3(0,180,0));
			GetComponent<JetController>().rot = transform.localEulerAngles; 
		}
		else if(transform.position.x >= maxX){
			transform.Rotate(new Vector3(0,180,0));
			GetComponent<JetController>().rot = transform.localEulerAngles; 
		}
		else if(transform.position.x <= minx){
			transform.Rotate(new Vector3(0,180,0));
			GetComponent<JetController>().rot = transform.localEulerAngles; 
		}
	}
}
