using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Counts down from 10 by real time and shows the rounded value. It never stops, so it goes
/// negative.
/// </summary>
public class saniyedeneme : MonoBehaviour {

	public float translation;
	public Text Text;

	// Use this for initialization
	void Start () {
				translation = 10;
	}
	
	// Update is called once per frame
	void Update () {

		translation -= Time.deltaTime * 1;


	
	}

	void OnGUI(){
		
		GUI.Label (new Rect (Screen.width / 2, Screen.height / 10, Screen.width / 2, Screen.height / 2), ""+Mathf.Round(translation));


			
	}
}
