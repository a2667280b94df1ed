using UnityEngine;

public class animationHelper : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnEnable(){
		// Each enable flips the fill origin between 0 and 1, reversing the fill direction. Other
		// origins stay unchanged.
		if (gameObject.GetComponent<UnityEngine.UI.Image> ().fillOrigin == 0) {
			gameObject.GetComponent<UnityEngine.UI.Image> ().fillOrigin = 1;

		} else if (gameObject.GetComponent<UnityEngine.UI.Image> ().fillOrigin == 1) {
			gameObject.GetComponent<UnityEngine.UI.Image> ().fillOrigin = 0;
		}
	}
}
