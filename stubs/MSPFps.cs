// Stand-in for MSPFps, the player's controller from an outside FPS-controller pack: a small working
// replacement holding what the game's scripts use. While enabled, held W / S walk the player forward
// and back and A / D turn it; a tap in the fire zone, where GamePlay draws the shoot button, fires.
using UnityEngine;

public class MSPFps : MonoBehaviour {

	/// <summary>Set by every shot; ActivationCodeHitDown wakes the enemies on it.</summary>
	public static bool isfire;
	/// <summary>Raised when a shot hits an enemy carrying status8 or status9, which plays its death.</summary>
	public static bool isdie8;
	public static bool isdie9;

	float walkSpeed = 5;
	float turnSpeed = 90;

	void Update () {
		if (Input.GetKey(KeyCode.W)) transform.Translate(Vector3.forward * walkSpeed * Time.deltaTime);
		if (Input.GetKey(KeyCode.S)) transform.Translate(Vector3.forward * -walkSpeed * Time.deltaTime);
		if (Input.GetKey(KeyCode.A)) transform.Rotate(Vector3.up * -turnSpeed * Time.deltaTime);
		if (Input.GetKey(KeyCode.D)) transform.Rotate(Vector3.up * turnSpeed * Time.deltaTime);

		// GamePlay's shoot texture: 200 by 200 at the right edge, from 64% of the height down.
		float x = Input.mousePosition.x, y = Screen.height - Input.mousePosition.y;
		if (!Input.GetMouseButtonDown(0) || x < Screen.width - 200 || y < Screen.height * 0.64f || y >= Screen.height * 0.64f + 200)
			return;
		isfire = true;
		RaycastHit hit;
		if (Physics.Raycast(transform.position, transform.forward, out hit)) {
			if (hit.collider.GetComponent<status8>() != null) isdie8 = true;
			else if (hit.collider.GetComponent<status9>() != null) isdie9 = true;
		}
	}
}
