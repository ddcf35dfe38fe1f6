using UnityEngine;

/// <summary>
/// The HUD radar: a background with a blip for each enemy in range, placed by its offset from the
/// player and turned with the player's heading, so what lies ahead shows above the centre. It is
/// hidden while the pause dialog is up, which sets GamePlay.isRedarShowing.
/// </summary>
public class Radar2 : MonoBehaviour {

	public Transform player;
	/// <summary>Each active CapsuleCollider under this object is an enemy, as PlayerFire counts them.</summary>
	public GameObject enemies;
	public Texture radarBG;
	public Texture blip;
	public float range = 60;
	public float size = 160;

	void OnGUI () {
		if (GamePlay.isRedarShowing)
			return;

		Rect area = new Rect(10, Screen.height - size - 10, size, size);
		GUI.DrawTexture(area, radarBG);
		float scale = size / 2 / range;
		foreach (Component enemy in enemies.GetComponentsInChildren(typeof(CapsuleCollider))) {
			Vector3 offset = enemy.transform.position - player.position;
			float across = Vector3.Dot(offset, player.right);
			float ahead = Vector3.Dot(offset, player.forward);
			if (new Vector3(across, 0, ahead).magnitude <= range)
				GUI.DrawTexture(new Rect(area.x + size / 2 + across * scale - 3, area.y + size / 2 - ahead * scale - 3, 6, 6), blip);
		}
	}
}
