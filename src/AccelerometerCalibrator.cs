using UnityEngine;

/// <summary>
/// Keeps the device tilt that counts as level.
/// </summary>
public class AccelerometerCalibrator : MonoBehaviour {

	public static Vector3 restTilt;

	/// <summary>
	/// Takes the present tilt as the new rest tilt.
	/// </summary>
	public static void Calibrate(){
		restTilt = Input.acceleration;
	}
}
