using UnityEngine;

public class activator : MonoBehaviour {

	public GameObject ToActive;
	public float tim;

	// Use this for initialization
	void Start () {
		// ToActive must be assigned before tim seconds pass.
		Invoke("Activate", tim);
	}
	
	// Update is called once per frame
	void Update () {
	
	}



	void Activate(){
		ToActive.SetActive (true);
	}
}
