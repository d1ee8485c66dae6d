/*
 * Draws the help screen as a near-fullscreen style-only button used as a page. The back button is
 * drawn before and after it at the same rect, and both copies load main_menu.
 */
using UnityEngine;


public class Help : MonoBehaviour {
	public GUISkin guiSkin;
	public string[] guiStyles;
			
	public void Start () {
	}
			
	public void Update () {
	}
			
	public void OnGUI() {
		GUI.skin = guiSkin;
		if(GUI.Button(new Rect(Screen.width*0.67f, Screen.height*0.81f, Screen.width*0.18f, Screen.height*0.12f), string.Empty, guiStyles[0])) {
			Application.LoadLevel("main_menu");
		}
		GUI.Button(new Rect(Screen.width*0.01f, Screen.height*0.01f, Screen.width*0.97f, Screen.height*0.99f), string.Empty, guiStyles[1]);
		if(GUI.Button(new Rect(Screen.width*0.67f, Screen.height*0.81f, Screen.width*0.18f, Screen.height*0.12f), string.Empty, guiStyles[0])) {
			Application.LoadLevel("main_menu");
		}
	}
}
