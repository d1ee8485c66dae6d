/*
 * Draws the high-score screen: a back button to main_menu, a style-only panel and a label. The
 * label shows the stored "High Score" value, or 0 if none is stored, re-read on every OnGUI call.
 */
using UnityEngine;


public class Top_Score : MonoBehaviour {
	public GUISkin guiSkin;
	public string[] guiStyles;
			
	public void Start () {
	}
			
	public void Update () {
	}
			
	public void OnGUI() {
		GUI.skin = guiSkin;
		if(GUI.Button(new Rect(Screen.width*0.38f, Screen.height*0.75f, Screen.width*0.18f, Screen.height*0.12f), string.Empty, guiStyles[0])) {
			Application.LoadLevel("main_menu");
		}
		GUI.Button(new Rect(Screen.width*0.27f, Screen.height*0.3f, Screen.width*0.4f, Screen.height*0.23f), string.Empty, guiStyles[1]);
		GUI.Label(new Rect(Screen.width*0.37f, Screen.height*0.5f, Screen.width*0.8f, Screen.height*0.23f), string.Empty + PlayerPrefs.GetInt("High Score", 0));
	}
}
