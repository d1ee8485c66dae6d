/*
 * Draws a level-select screen on each OnGUI pass: a full-screen backdrop and four buttons. Levels
 * 2 and 3 open only when their PlayerPrefs flag equals 1; otherwise a locked-style button that
 * does nothing is drawn.
 */
using System;
using UnityEngine;

[Serializable]
public class levels : MonoBehaviour
{
    public GUISkin guiSkin;

    /// <summary>
    /// OnGUI indexes this from 0 through 6, so it needs at least seven style names.
    /// </summary>
    public string[] guiStyles;

    public levels()
    {
    }

    public virtual void Start()
    {
        // Logs both unlock flags to the console; a missing key prints 0.
        print(PlayerPrefs.GetInt("Save Level 2", 0));
        print(PlayerPrefs.GetInt("Save Level 3", 0));
    }

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        GUI.skin = guiSkin;
        GUI.Box(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, guiStyles[4]);
        // Rects are fractions of the screen: on 1920x1080 this button sits at x 1324.8, y 388.8,
        // sized 460.8 by 135.
        if (PlayerPrefs.GetInt("Save Level 2", 0) == 0 && GUI.Button(new Rect(Screen.width * 0.69f, Screen.height * 0.36f, Screen.width * 0.24f, Screen.height * 0.125f), string.Empty, guiStyles[5]))
        {
        }

        if (PlayerPrefs.GetInt("Save Level 2", 0) == 1 && GUI.Button(new Rect(Screen.width * 0.69f, Screen.height * 0.36f, Screen.width * 0.24f, Screen.height * 0.125f), string.Empty, guiStyles[1]))
            Application.LoadLevel("level2");
        if (PlayerPrefs.GetInt("Save Level 3", 0) == 0 && GUI.Button(new Rect(Screen.width * 0.69f, Screen.height * 0.52f, Screen.width * 0.24f, Screen.height * 0.125f), string.Empty, guiStyles[6]))
        {
        }

        if (PlayerPrefs.GetInt("Save Level 3", 0) == 1 && GUI.Button(new Rect(Screen.width * 0.69f, Screen.height * 0.52f, Screen.width * 0.24f, Screen.height * 0.125f), string.Empty, guiStyles[2]))
            Application.LoadLevel("level3");
        // Rows step by 0.16 of the height: level 1 at 0.2, then 0.36, 0.52, and the main menu at
        // 0.68.
        if (GUI.Button(new Rect(Screen.width * 0.69f, Screen.height * 0.2f, Screen.width * 0.24f, Screen.height * 0.125f), string.Empty, guiStyles[0]))
            Application.LoadLevel("level1");
        if (GUI.Button(new Rect(Screen.width * 0.69f, Screen.height * 0.68f, Screen.width * 0.24f, Screen.height * 0.125f), string.Empty, guiStyles[3]))
            Application.LoadLevel("main_menu");
    }

    public virtual void Main()
    {
    }
}
