/*
 * Draws the game-over screen with immediate-mode GUI. The buttons are sized as fractions of the
 * screen, so the layout scales with resolution. guiStyles needs at least three entries.
 */
using UnityEngine;


public class Game_Over : MonoBehaviour {
	public GUISkin guiSkin;
	public string[] guiStyles;
			
	public void Start () {
	}
			
	public void Update () {
	}
			
	public void OnGUI() {
		GUI.skin = guiSkin;
		// On a 1000x600 screen this rect sits at (280, 390) with size 200x72.
		if(GUI.Button(new Rect(Screen.width*0.28f, Screen.height*0.65f, Screen.width*0.2f, Screen.height*0.12f), string.Empty, guiStyles[0])) {
			Application.LoadLevel("levels");
		}
		if(GUI.Button(new Rect(Screen.width*0.51f, Screen.height*0.65f, Screen.width*0.2f, Screen.height*0.12f), string.Empty, guiStyles[1])) {
			Application.LoadLevel("main_menu");
		}
		if(GUI.Button(new Rect(Screen.width*0.28f, Screen.height*0.4f, Screen.width*0.44f, Screen.height*0.2f), string.Empty, guiStyles[2])) {
		}
	}
}
