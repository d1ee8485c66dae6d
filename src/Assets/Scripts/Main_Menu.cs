/*
 * Draws the main menu each OnGUI pass: a full-screen background box, then a column of buttons at
 * 20%, 36%, 52% and 68% of screen height. These load the levels, top_score and help scenes or quit
 * the app, and a corner button opens a web page.
 */
using UnityEngine;

public class Main_Menu : MonoBehaviour {
	public GUISkin guiSkin;
	public string[] guiStyles;
	
	public void Start () {
	}
			
	public void Update () {
	}
			
	public void OnGUI() {
		GUI.skin = guiSkin;
		// The background is drawn first so the later buttons render over it. Styles 0, 1, 3, 4, 5
		// and 7 are used, so the array needs eight entries.
		GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty, guiStyles[5]);
		GUI.skin = guiSkin;
		if(GUI.Button(new Rect(Screen.width*0.69f, Screen.height*0.2f, Screen.width*0.24f, Screen.height*0.125f), string.Empty, guiStyles[0])) {
			Application.LoadLevel("levels");
		}
		if(GUI.Button(new Rect(Screen.width*0.69f, Screen.height*0.36f, Screen.width*0.24f, Screen.height*0.125f), string.Empty, guiStyles[1])) {
			Application.LoadLevel("top_score");
		}
		if(GUI.Button(new Rect(Screen.width*0.69f, Screen.height*0.52f, Screen.width*0.24f, Screen.height*0.125f), string.Empty, guiStyles[3])) {
			Application.LoadLevel("help");
		}
		if(GUI.Button(new Rect(Screen.width*0.69f, Screen.height*0.68f, Screen.width*0.24f, Screen.height*0.125f), string.Empty, guiStyles[4])) {
			Application.Quit();
		}
		if(GUI.Button(new Rect(Screen.width*0.03f, Screen.height*0.76f, Screen.width*0.09f, Screen.height*0.18f), string.Empty, guiStyles[7])) {
			Application.OpenURL("https://play.google.com/store/search?q=eltalix&c=apps&hl=en");
		}
	}
}
