using UnityEngine;
/// <summary>
/// Turns both radars off while this object is active and back on when it is turned off.
/// </summary>
public class RadarDisable : MonoBehaviour {

	public RadarSystem rd,rd1;

	// Use this for initialization
	void Start () {
		
	
	}
	void OnEnable () {

		// Only rd is null checked; rd1 is used along with it.
		if (GameObject.FindGameObjectWithTag ("Player") != null && rd != null) {
			rd.enabled=false;
			rd1.enabled=false;
				}
	}
	void OnDisable () {
		if(rd!=null)
		{
			rd.enabled=true;
			rd1.enabled=true;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
