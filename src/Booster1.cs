using UnityEngine;

/// <summary>
/// Booster purchase panel on the gui1 object.
/// </summary>
public class Booster1 : MonoBehaviour {

	public void HideBoosterBundle(){
		gui1 g = GetComponent<gui1> ();
		g.BoostBundle.SetActive (false);
		g.TopBar.SetActive (true);
	}
}
