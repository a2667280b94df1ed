using UnityEngine;
using System.Collections;

/// <summary>
/// Works like Mission, but shows VrInfo for 7 seconds before the async load.
/// </summary>
public class Mission2 : MonoBehaviour {
	
	public Animator Canopy;
	bool canopyLowered;
	
	AsyncOperation loadOperation;
	
	public Transform bar;

	bool infoShown;
	
	public AudioClip  ButtonClick,CanopyDownSound;

	public GameObject VrInfo;
	
	// Use this for initialization
	void Awake () {

		// infoShown starts false in every new scene instance, so the VR info step runs once for
		// each scene load.
		if(PlayerPrefs.GetInt("remove_ads")==0)
		{

		}

		infoShown = false;
	}
	
	
	
	
	// Use this for initialization
	void Start () {

		if(PlayerPrefs.GetInt("remove_ads")==0)
		{
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (loadOperation != null) {
			// Progress is doubled, so the bar reaches full scale at half progress and stays there.
			bar.localScale = new Vector3 (Mathf.Min (loadOperation.progress * 2, 1f), bar.localScale.y, bar.localScale.z); 
		}
	}
	
	
	public void  LoadLevel(string name)
	{
		
		AudioSource.PlayClipAtPoint(ButtonClick, Camera.main.transform.position,PlayerPrefs.GetFloat("sound"));
		Application.LoadLevel("mission2");
		PlayerPrefs.SetString("level",name);
		
	}
	
	/// <summary>
	/// A second call before ld runs would reset nothing; infoShown makes the info screen and timer
	/// start only once.
	/// </summary>
	public void Load(){
		if (infoShown == false) {
						VrInfo.SetActive (true);
						Invoke ("ld", 7f);
						infoShown = true;
				}
	}

	public void canopyDown(){
		if(canopyLowered==false){
			AudioSource.PlayClipAtPoint(ButtonClick, Camera.main.transform.position,PlayerPrefs.GetFloat("sound"));
			AudioSource.PlayClipAtPoint(CanopyDownSound, Camera.main.transform.position,PlayerPrefs.GetFloat("sound"));
			
			if (Canopy)
				Canopy.SetInteger("cd",2);
			
			// Total delay before the load starts is 5 seconds for the canopy plus 7 for the info
			// screen, 12 seconds in all.
			Invoke("Load",5f);
			
			canopyLowered=true;
			print("pressed");
			
			
		}
		
		
	}
	
	IEnumerator WaitForLoad(){
		
		yield return loadOperation;
	}

	void ld(){
		// If "level" was never saved, the name read back is the empty string.
		loadOperation = Application.LoadLevelAsync(PlayerPrefs.GetString("level",""));
		WaitForLoad ();
	}
}
