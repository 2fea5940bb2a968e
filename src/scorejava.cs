using UnityEngine;

/// <summary>
/// Draws an invisible-background image button that shows scoreobj, which is hidden at start.
/// </summary>
public class scorejava : MonoBehaviour {



	public GameObject scoreobj;
    public Texture2D btntextr;

	// Use this for initialization
	void Start () {
        scoreobj.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {



	}

    void OnGUI()
    {
        GUI.backgroundColor = Color.clear;
        if (GUI.Button(new Rect((Screen.width / 100.4f), (Screen.height / 1.6f), (Screen.width / 4.46f), (Screen.height / 10.3f)), btntextr)) scoreobj.SetActive(true);

    }
}
