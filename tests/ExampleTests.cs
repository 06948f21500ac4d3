/*
 * Feeds Program.Main commands through a redirected console and checks the state line it prints
 * after each one. Prefs live in prefs.txt, so values set before a run or saved during one carry
 * into later runs.
 */
using UnityEngine;
using Xunit;

// One class, since the engine's state is static.
public class ExampleTests
{
	static string[] Run(params string[] lines)
	{
		StringWriter output = new();
		// Without the closing newline, ReadLine would not return the last command. Splitting the
		// output leaves an empty last entry.
		Console.SetIn(new StringReader(string.Join("\n", lines) + "\n"));
		Console.SetOut(output);
		Program.Main();
		return output.ToString().Split('\n');
	}

	[Fact]
	public void LookSensitivityComesFromPrefsAndFollowsZoom()
	{
		PlayerPrefs.SetFloat("slider", 4f);
		PlayerPrefs.SetFloat("sliderzoom", 1.5f);
		// The empty second line releases the button, so sensitivity falls from the zoom value,
		// 1.5, back to the plain one, 4.
		string[] lines = Run("zoom", "");
		Assert.Contains("look=1.5 ", lines[0]);
		Assert.Contains("look=4 ", lines[1]);
	}

	[Fact]
	public void PKeyPausesUntilUnPause()
	{
		string[] lines = Run("P", "", "UnPause");
		Assert.StartsWith("time=1 soundPaused=True menu=True buttons=False hud=False ", lines[0]);
		// Time stays stopped on the frame after P is let go.
		Assert.StartsWith("time=0 ", lines[1]);
		Assert.StartsWith("time=1 soundPaused=False menu=False buttons=True hud=True ", lines[2]);
	}

	[Fact]
	public void MenuButtonsResumeAndLoadScenes()
	{
		PlayerPrefs.SetFloat("slider", 4f);
		string[] lines = Run("Pause", "loadSavedGame", "Pause", "soundon", "Pause", "loadMainMenu", "Pause", "loadGameLevel1");
		string[] scenes = { "LoadingScreen", "LoadingScreen", "MainMenu", "HuntingForrest" };
		for (int i = 0; i < scenes.Length; i++)
			Assert.Matches($"^time=1 soundPaused=False .* scene={scenes[i]} ", lines[2 * i + 1]);
		Assert.Contains("look=2.85 ", Run("zoom")[0]);
		Assert.Equal(2.85f, PlayerPrefs.GetFloat("slider"));
	}

	[Fact]
	public void LoadSceneDataPausesAndHidesButtonsOnly()
	{
		Assert.StartsWith("time=0 soundPaused=False menu=False buttons=False hud=True ", Run("soundon", "LoadSceneData")[1]);
	}

	[Fact]
	public void SavedPlayerOutlivesRunUntilNewGame()
	{
		Run("move 1 2 3", "turn 0 90 0", "SavePlayer");
		Assert.EndsWith("position=(1, 2, 3) rotation=(0, 90, 0)", Run("LoadPlayer")[0]);
		Run("loadGameLevel1");
		// After loadGameLevel1, LoadPlayer keeps the moved position instead of restoring the saved
		// one.
		Assert.EndsWith("position=(5, 5, 5) rotation=(0, 0, 0)", Run("move 5 5 5", "LoadPlayer")[1]);
	}
}
