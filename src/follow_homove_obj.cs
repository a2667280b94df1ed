/*
 * Makes this object trail player_homove_parent each frame, easing its rotation and position toward
 * the parent's with frame-time-scaled interpolation, offset by Xdeviation degrees of pitch and
 * Yabove units of height.
 */
using UnityEngine;

public class follow_homove_obj : MonoBehaviour {
	public GameObject player_homove_parent;
	public int Xdeviation ;
	public float Yabove;
	private int catch_parent_timer;
	// Use this for initialization
	void Start () {
		catch_parent_timer = 5;
	}
	
	// Update is called once per frame
	void LateUpdate () {	
		
		transform.eulerAngles = new Vector3(
			Mathf.LerpAngle
			(transform.eulerAngles.x  , player_homove_parent.transform.eulerAngles.x  + Xdeviation , 6 * Time.deltaTime)
			,
			Mathf.LerpAngle
			(transform.eulerAngles.y  , player_homove_parent.transform.eulerAngles.y , 4 * Time.deltaTime)
			, 
			Mathf.LerpAngle
			(transform.eulerAngles.z  , player_homove_parent.transform.eulerAngles.z , 6 * Time.deltaTime)
			);
		
		
		// Height eases ten times slower than x and z: at 60 fps its step is about 0.0083 against
		// 0.083, so vertical moves lag behind.
		transform.position = new Vector3 (
			Mathf.Lerp
			(transform.position.x ,player_homove_parent.transform.position.x , 5 * Time.deltaTime)
			,
			Mathf.Lerp
			(transform.position.y  , player_homove_parent.transform.position.y + Yabove , 5* Time.deltaTime * 0.1f)
			,
			Mathf.Lerp
			(transform.position.z , player_homove_parent.transform.position.z  , 5 * Time.deltaTime)
			);
		
		
	}
}
