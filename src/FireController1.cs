using UnityEngine;

/// <summary>
/// Missile fire state on the gui1 object; chk is its fire flag.
/// </summary>
public class FireController1 : MonoBehaviour {

	public bool chk;

	public void closeMissileBundle(){
		gui1 g = GetComponent<gui1> ();
		g.MissileBundle.SetActive (false);
		g.TopBar.SetActive (true);
	}
}
