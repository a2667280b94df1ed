/*
 * Each physics step, turns toward the object tagged Player and fires the weapon once four
 * conditions all hold: the player is within Range, the line of sight is clear, the turret nearly
 * faces the player, and the delay since the last shot has passed.
 */
using UnityEngine;

public class Turretfire : MonoBehaviour {

	/// <summary>
	/// Looked up once in Start, so a Player created later is never targeted.
	/// </summary>
	private GameObject target;
	public int Range;
	public WeaponLauncher weapon;
	public float delay;
	private float lastShotTime;
	/// <summary>
	/// Keeps its last value when the ray hits nothing, so only a hit on some collider updates the
	/// line-of-sight state.
	/// </summary>
	private bool fire;
	// Use this for initialization
	void Start () {
		lastShotTime = Time.time;
		target = GameObject.FindGameObjectWithTag("Player");
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		if (target) {
			// rotate towards player
			Quaternion rotation = Quaternion.LookRotation (target.transform.position - transform.position);
			transform.rotation = Quaternion.Lerp (transform.rotation, rotation, Time.deltaTime * 5.0f);
			
			float distance = Vector3.Distance (transform.position , target.transform.position);
			RaycastHit hit;
			Vector3 direction = (target.transform.position - transform.position).normalized;
			if(Physics.Raycast (transform.position,direction , out hit)){
				
				Debug.DrawLine (transform.position, hit.point, Color.green);
				if(hit.collider.tag == "Player"){
					fire = true;
				}
				else{
					fire = false;
				}
			}
			
			if (distance < Range && fire) {
				Vector3 heading = (target.transform.position - transform.position).normalized;
				float facing = Vector3.Dot(heading, transform.forward);
				// The dot product of two unit vectors above 0.9 means the turret points within
				// about 26 degrees of the player.
				if(facing > 0.9f){
					// Example: with delay 2 and the last shot at time 10, no shot fires until
					// Time.time passes 12; Start sets lastShotTime, so the first shot also waits
					// the delay.
					if (!weapon || lastShotTime + delay > Time.time) {
						return;
					}
					
					weapon.Shoot ();
					lastShotTime = Time.time;
				}
			}
		}

	}
}
