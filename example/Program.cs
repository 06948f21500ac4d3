// The start: plays the engine's part (see README.md).
using ControlFreak2;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Stands in for the engine loop: it builds the player, a zoom button and a hidden pause menu,
/// wires them into the scene scripts, then treats each console line as one frame.
/// </summary>
public static class Program
{
	public static void Main()
	{
		GameObject player = new GameObject();
		UFPSControlFreak2Input look = player.AddComponent<UFPSControlFreak2Input>();
		vp_SimpleHUD hud = player.AddComponent<vp_SimpleHUD>();
		GameObject zoom = new GameObject();
		TouchButton zoomButton = zoom.AddComponent<TouchButton>();
		GameObject menu = new GameObject();
		menu.SetActive(false);

		GameObject scripts = new GameObject();
		JohnsSaveSystem save = scripts.AddComponent<JohnsSaveSystem>();
		save.ButtonZoomSprite = zoom;
		save.AdvancedPlayerMobile = player;
		PauseGame pause = scripts.AddComponent<PauseGame>();
		pause.PauseMenuCanvas = menu;
		pause.stufftodisable = new[] { zoom };
		pause.player = player;
		// Start reaches every component on scripts once, before the first frame.
		scripts.SendMessage("Start");

		Transform body = player.transform;
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ');
			Vector3 Read() => new Vector3(float.Parse(words[1]), float.Parse(words[2]), float.Parse(words[3]));
			// Input is reset on every line, so P and the zoom button count as held only on the
			// line that names them; the next line releases them.
			CF2Input.Held = words[0] == "P" ? KeyCode.P : null;
			zoomButton.Pressed = words[0] == "zoom";
			if (words[0] == "move")
				body.position = Read();
			else if (words[0] == "turn")
				body.eulerAngles = Read();
			else
				scripts.SendMessage(words[0]);
			// Update runs after the line's own message, so the state printed below already shows
			// that command's effect.
			scripts.SendMessage("Update");
			Console.WriteLine($"time={Time.timeScale} soundPaused={AudioListener.pause} menu={menu.activeSelf} buttons={zoom.activeSelf} hud={hud.enabled} look={look.MouseLookSensitivity.x} scene={SceneManager.Requested} position={body.position} rotation={body.eulerAngles}");
		}
	}
}
