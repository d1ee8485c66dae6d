/*
 * Draws the in-game HUD. Toggle buttons pause and resume the game through Time.timeScale and mute
 * or unmute this object's audio. A restart button reloads the current scene. The pause and sound
 * flags decide which of two styles is drawn at each shared rect.
 */
using UnityEngine;


public class Play_Game : MonoBehaviour {
	public GUISkin guiSkin;
	public string[] guiStyles;
	public bool pause;
	public bool sound;
	
	public void Start () {
		pause = true;
		sound = true;
	}
			
	public void Update () {
	}
			
	public void OnGUI() {
		GUI.skin = guiSkin;
		// pause true means the game is running and the pause-style button is drawn; clicking it
		// freezes time and flips the flag.
		if(pause) {
			if(GUI.Button(new Rect(Screen.width*0.9f, Screen.height*0.185f, Screen.width*0.09f, Screen.height*0.18f), string.Empty, guiStyles[0])) {
				Time.timeScale = 0;
				pause = false;
			}
		}
		if(!pause) {
			if(GUI.Button(new Rect(Screen.width*0.9f, Screen.height*0.185f, Screen.width*0.09f, Screen.height*0.18f), string.Empty, guiStyles[3])) {
				Time.timeScale = 1;
				pause = true;
			}
		}
		if(sound) {
			if(GUI.Button(new Rect(Screen.width*0.9f, Screen.height*0.36f, Screen.width*0.09f, Screen.height*0.18f), string.Empty, guiStyles[1])) {
				// Uses the AudioSource on this object, which must exist for the mute to work.
				audio.mute = true;
				sound = false;
			}			
		}
		if(!sound) {
			if(GUI.Button(new Rect(Screen.width*0.9f, Screen.height*0.36f, Screen.width*0.09f, Screen.height*0.18f), string.Empty, guiStyles[4])) {
				audio.mute = false;
				sound = true;
			}
		}
		if(GUI.Button(new Rect(Screen.width*0.01f, Screen.height*0.6f, Screen.width*0.09f, Screen.height*0.17f), string.Empty, guiStyles[2])) {
		}
		if(GUI.Button(new Rect(Screen.width*0.9f, Screen.height*0.6f, Screen.width*0.09f, Screen.height*0.17f), string.Empty, guiStyles[2])) {
		}
		GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty, guiStyles[5]);
		//restart texture
		if(GUI.Button(new Rect(Screen.width*0.9f, Screen.height*0.01f, Screen.width*0.09f, Screen.height*0.18f), string.Empty,guiStyles[9])) {
			
			// timeScale is global and survives a scene load, so it is reset first; otherwise a
			// restart while paused would start frozen.
			Time.timeScale = 1;
			Application.LoadLevel(Application.loadedLevel);
		}	
	}
}
