/*
 * Each LateUpdate eases this object's rotation toward player_homove_parent's using LerpAngle, with
 * pitch and roll at rate 6 and yaw at rate 4.
 */
using UnityEngine;

public class turning : MonoBehaviour {

	public GameObject player_homove_parent;
	void Start () 
	{
	}
	
	void LateUpdate () 
	{
		transform.eulerAngles = new Vector3 (Mathf.LerpAngle (transform.eulerAngles.x, player_homove_parent.transform.eulerAngles.x, 6f * Time.deltaTime),
			Mathf.LerpAngle (transform.eulerAngles.y, player_homove_parent.transform.eulerAngles.y, 4f * Time.deltaTime),
			Mathf.LerpAngle (transform.eulerAngles.z, player_homove_parent.transform.eulerAngles.z, 6f * Time.deltaTime));
	}
}
