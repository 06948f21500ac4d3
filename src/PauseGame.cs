/*
 * Runs the pause menu and scene changes. Update sets Time.timeScale from GamePaused each frame,
 * with 0 while paused and 1 otherwise. Pause and UnPause switch audio, the HUD, the pause canvas
 * and the stufftodisable objects in opposite directions. The scene-loading methods cancel UFPS
 * timers, reset its time scale, clear the pause flag and resume audio before loading.
 */
using UnityEngine;
using UnityEngine.UI;
using ControlFreak2;
using UnityEngine.SceneManagement;

public class PauseGame : MonoBehaviour
{

	public GameObject GameCanvas;
	public GameObject PauseMenuCanvas;
	public GameObject[] stufftodisable;
	public bool GamePaused = false;
	public GameObject player;

	public void Start()
	{
		
	}
	void Update()
	{
		// Time.timeScale is rewritten from GamePaused on every frame, so any value set elsewhere
		// is overridden; pausing works by changing the flag.
		if (GamePaused == true)
		{
			Time.timeScale = 0f;

		}
		if (GamePaused == false)
		{
			Time.timeScale = 1f;
		}

		// GetKey is true on every frame the key is held, so Pause runs again each of those frames.
		if (CF2Input.GetKey(KeyCode.P))
		{
			Pause();
		}
	}
	public void loadSavedGame()
	{
		vp_Timer.CancelAll();
		vp_TimeUtility.TimeScale = 1f;
		GamePaused = false;
		AudioListener.pause = false;
		SceneManager.LoadScene("LoadingScreen");
	}
	public void loadMainMenu()
	{
		vp_Timer.CancelAll();
		vp_TimeUtility.TimeScale = 1f;
		GamePaused = false;
		AudioListener.pause = false;
		SceneManager.LoadScene("MainMenu");
	}

	public void soundon()
	{
		vp_Timer.CancelAll();
		vp_TimeUtility.TimeScale = 1f;
		GamePaused = false;
		AudioListener.pause = false;
	}

	//Loading scene
	public void loadGameLevel1() //this is a button that is used to load a fresh same as a "new game" function.
	{
		// This clears the saved transform and sensitivities, so JohnsSaveSystem falls back to 2.85
		// and LoadPlayer returns early.
		PlayerPrefs.DeleteAll();
		vp_Timer.CancelAll();
		vp_TimeUtility.TimeScale = 1f;
		GamePaused = false;
		AudioListener.pause = false;
		SceneManager.LoadScene("HuntingForrest"); //Loads the main game level
	}

	public void Pause()
	{
		GamePaused = true;
		AudioListener.pause = true;

		player.GetComponent<vp_SimpleHUD>().enabled = false;
		PauseMenuCanvas.SetActive(true);
		foreach (GameObject gameobject in stufftodisable)
		{
			gameobject.SetActive(false); //disables all the ui buttons
		}
	}

	/// <summary>
	/// Sets the flag and hides the buttons, but leaves audio playing and the pause canvas hidden.
	/// </summary>
	public void LoadSceneData()
	{
		GamePaused = true;
		foreach (GameObject gameobject in stufftodisable)
		{
			gameobject.SetActive(false); //disables all the ui buttons
		}
	}

	public void UnPause()
	{
		GamePaused = false;
		AudioListener.pause = false;
		PauseMenuCanvas.SetActive(false);
		player.GetComponent<vp_SimpleHUD>().enabled = true;
		foreach (GameObject gameobject in stufftodisable)
		{
			gameobject.SetActive(true); //re-enables the buttons after
		}

	}
}
