using UnityEngine;

/// <summary>
/// Sets the music volume from the saved setting before other Start code runs; a missing key gives
/// 0, which means silent.
/// </summary>
public class MusicController : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");

	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
