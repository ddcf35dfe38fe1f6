using UnityEngine;

/// <summary>
/// Walks the enemy round its route, point after point and back to the first, while enabled.
/// ActivationCodeHitDown, playerstop, status8 and status9 switch it on and off.
/// </summary>
public class PatrolBehavior : MonoBehaviour {

	public Transform[] patrolPoints;
	public float speed = 2;
	private int next;

	// Update is called once per frame
	void Update () {
		if (patrolPoints.Length == 0)
			return;

		Vector3 toPoint = patrolPoints[next].position - transform.position;
		float step = speed * Time.deltaTime;
		if (toPoint.magnitude <= step) {
			transform.position = patrolPoints[next].position;
			next = (next + 1) % patrolPoints.Length;
		} else {
			transform.rotation = Quaternion.LookRotation(toPoint);
			transform.position = transform.position + toPoint.normalized * step;
		}
	}
}
