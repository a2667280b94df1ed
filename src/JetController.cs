using UnityEngine;

/// <summary>
/// Flies the player's jet: each frame it takes rot as its angles and moves forward sp units a
/// second; the brake slows it while held, and LandingMechanism sets it down.
/// </summary>
public class JetController : MonoBehaviour {

	public float sp;
	public Vector3 rot;
	float brakeRate = 20f;
	/// <summary>
	/// Static, so other scripts can read it; Start resets it because statics outlive a scene load.
	/// </summary>
	public static bool Landed = false;
	bool braking;

	// Use this for initialization
	void Start () {
		Landed = false;
		rot = transform.eulerAngles;
	}
	
	// Update is called once per frame
	void Update () {
		if (braking) {
			sp = Mathf.MoveTowards (sp, 0f, brakeRate * Time.deltaTime);
		}
		transform.eulerAngles = rot;
		transform.position = transform.position + transform.forward * sp * Time.deltaTime;
	}

	public void StartBrake(){
		braking = true;
	}

	public void StopBrake(){
		braking = false;
	}

	public void LandingMechanism(){
		Landed = true;
	}
}
