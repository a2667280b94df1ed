using UnityEngine;

/// <summary>
/// c is true while the switched view is on; gui1 hides the speed and altitude meters then.
/// </summary>
public class CameraSwitch : MonoBehaviour {

	public bool c;
}
