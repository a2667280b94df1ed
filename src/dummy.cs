using UnityEngine;

public class dummy : MonoBehaviour {
	public GameObject a;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Unity's null check is also true for a destroyed object.
		if (a == null) {
			print ("no");
		}
		else{
			print ("yes");
		}
	}
}
