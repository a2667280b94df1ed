using UnityEngine;
using System.Collections;

/// <summary>
/// Loads the chosen mission behind the canopy animation and shows progress on a bar.
/// </summary>
public class Mission : MonoBehaviour {

	public Animator Canopy;
	bool canopyLowered;

	AsyncOperation loadOperation;

	public Transform bar;
	
	public AudioClip  ButtonClick,CanopyDownSound;

	// Use this for initialization
	void Awake () {
	}


	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (loadOperation != null) {
				// Doubling the progress means the bar reaches full scale when loading is half
				// done, and stays full after.
				bar.localScale = new Vector3 (Mathf.Min (loadOperation.progress * 2, 1f), bar.localScale.y, bar.localScale.z); 
		}
	}
	
	
	public void  LoadLevel(string name)
	{
	
		AudioSource.PlayClipAtPoint(ButtonClick, Camera.main.transform.position,PlayerPrefs.GetFloat("sound"));
		// The chosen level name is saved in "level" and read back by Load in the scene that opens
		// next.
		Application.LoadLevel("mission2");
		PlayerPrefs.SetString("level",name);
		
	}

	public void Load(){
		
		loadOperation = Application.LoadLevelAsync(PlayerPrefs.GetString("level",""));
		WaitForLoad ();
	}


	/// <summary>
	/// canopyLowered makes the canopy sequence run once; later presses do nothing.
	/// </summary>
	public void canopyDown(){
		if(canopyLowered==false){
			AudioSource.PlayClipAtPoint(ButtonClick, Camera.main.transform.position,PlayerPrefs.GetFloat("sound"));
			AudioSource.PlayClipAtPoint(CanopyDownSound, Camera.main.transform.position,PlayerPrefs.GetFloat("sound"));

			if (Canopy)
	 			Canopy.SetInteger("CockpitDown",1);

 			// The 5 second delay lets the canopy animation play before loading starts.
 			Invoke("Load",5f);

			canopyLowered=true;

			
		}
		
		
	}

	IEnumerator WaitForLoad(){

		yield return loadOperation;
		}


}
