using UnityEngine;

/// <summary>
/// Splash step: after 3 seconds it loads "menu2".
/// </summary>
public class Loader1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Invoke ("lod", 3f);
		Invoke ("ad", 1f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void lod(){
		Application.LoadLevel ("menu2");
	}

	void ad(){
	}
}
