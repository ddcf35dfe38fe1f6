using UnityEngine;

/// <summary>
/// Covers the whole screen with one texture for as long as the static flag stays true.
/// </summary>
public class mainimg : MonoBehaviour
{
    /// <summary>
    /// Static, so it is shared by every instance and outlives scene loads; any script can hide the
    /// image by clearing it.
    /// </summary>
    public static bool isimgs = true;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public Texture img;

    private void OnGUI()
    {
        
        
        if (isimgs)
        {
            GUI.DrawTexture(
                new Rect(0f, 0f, Screen.width, Screen.height),
                img);

        }
        
        
    }

}
