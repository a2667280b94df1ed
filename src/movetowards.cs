using UnityEngine;

/// <summary>
/// Moves this object toward the object tagged MissionComplete at 15 units per second of scaled
/// time.
/// </summary>
public class movetowards : MonoBehaviour {

	public Transform Target;   

	// Use this for initialization
	void Start () 
	{
		// Start throws if no object carries the MissionComplete tag when this spawns.
		Target=GameObject.FindGameObjectWithTag ("MissionComplete").transform;
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.position = Vector3.MoveTowards (this.gameObject.transform.position, Target.position, Time.deltaTime*15);

	}
}
