using UnityEngine;

/// <summary>
/// Splash step: after 4 seconds it loads "SplashNew".
/// </summary>
public class Loader : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Invoke ("lod", 4f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void lod(){
		Application.LoadLevel ("SplashNew");
	}
}
