using UnityEngine;

/// <summary>
/// Fades a full-screen texture in from alpha 0.1 and loads scene sahne once fully opaque.
/// </summary>
public class İntro : MonoBehaviour {
    public Texture2D fadeTexture;
    public float fadeSpeed = 0.2f;
    public int drawDepth = -1000;
    public string sahne = "";
    private float alpha = 0.1f;
    private int fadeDir = 1;

    void OnGUI()
    {
        // Advanced once a frame, on the repaint event: at 0.2 per second, reaching 1 from 0.1 takes
        // about 4.5 s. Clamp01 makes alpha exactly 1, so the == 1 check in Update can succeed.
        if (Event.current.type == EventType.Repaint)
            alpha += fadeDir * fadeSpeed * Time.deltaTime;
        alpha = Mathf.Clamp01(alpha);

        GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
        GUI.depth = drawDepth;
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeTexture);
    }

	void Update () {
        if (alpha == 1)
        {
            Application.LoadLevel(sahne);
        }
	}
}
