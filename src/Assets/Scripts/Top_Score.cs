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
		if(GUI.Button(new Rect((float)Screen.width*0.38f, (float)Screen.height*0.75f, (float)Screen.width*0.18f, (float)Screen.height*0.12f), string.Empty, guiStyles[0])) {
			Application.LoadLevel("main_menu");
		}
		GUI.Button(new Rect((float)Screen.width*0.27f, (float)Screen.height*0.3f, (float)Screen.width*0.4f, (float)Screen.height*0.23f), string.Empty, guiStyles[1]);
		GUI.Label(new Rect((float)Screen.width*0.37f, (float)Screen.height*0.5f, (float)Screen.width*0.8f, (float)Screen.height*0.23f), string.Empty + PlayerPrefs.GetInt("High Score", 0));
	}
}
