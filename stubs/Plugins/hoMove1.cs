// Stand-in for the waypoint mover plug-in (outside code, not had here): written from its callers,
// it moves its object along the waypoints at speed units a second and stops at the last.
using UnityEngine;

public class hoMove1 : MonoBehaviour
{
	public Transform[] waypoints = new Transform[0];
	public float speed;
	public int currentPoint;

	void Update()
	{
		if (currentPoint >= waypoints.Length) return;
		Vector3 target = waypoints[currentPoint].position;
		transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
		if (transform.position == target && currentPoint < waypoints.Length - 1) currentPoint++;
	}

	public void ChangeSpeed(float value)
	{
		speed = value;
	}
}
