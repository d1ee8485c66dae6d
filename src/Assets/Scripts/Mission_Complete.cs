/*
 * Draws the mission-complete screen: a centered style-only panel plus a lower-right button that
 * loads the levels scene. That button is drawn both before and after the panel at the same rect.
 */
using UnityEngine;


public class Mission_Complete : MonoBehaviour {
	public GUISkin guiSkin;
	public string[] guiStyles;
			
	public void Start () {
	}
			
	public void Update () {
	}
			
	public void OnGUI() {
		GUI.skin = guiSkin;
		if(GUI.Button(new Rect(Screen.width*0.67f, Screen.height*0.81f, Screen.width*0.18f, Screen.height*0.1f), string.Empty, guiStyles[0])) {
			Application.LoadLevel("levels");
		}
		GUI.Button(new Rect(Screen.width*0.3f, Screen.height*0.3f, Screen.width*0.4f, Screen.height*0.3f), string.Empty, guiStyles[1]);
		if(GUI.Button(new Rect(Screen.width*0.67f, Screen.height*0.81f, Screen.width*0.18f, Screen.height*0.1f), string.Empty, guiStyles[0])) {
			Application.LoadLevel("levels");
		}
	}
}
