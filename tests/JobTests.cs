// The jobs' tests: each drives the scripts through the UnityEngine stand-in, as the host does.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests {
	[Fact]
	public void MainMenuPlayLoadsLevels () {
		Application.levels = new[] { "main_menu", "levels" };
		Screen.SetResolution(800, 480, true);
		GameObject menu = new GameObject("Main Camera");
		Main_Menu script = (Main_Menu)menu.AddComponent(typeof(Main_Menu));
		script.guiStyles = new[] { "play", "top_score", "", "help", "exit", "background", "", "store" };
		GUI.clicked = true;
		GUI.clickX = 600;
		GUI.clickY = 120;
		menu.SendMessage("OnGUI");
		Assert.Equal(1, Application.levelToLoad);
	}
}
