// Small replacement for the UFPS kit: only the members the pause script calls.
using UnityEngine;

public static class vp_Timer
{
	public static void CancelAll() { } // nothing here schedules a timer
}

public static class vp_TimeUtility
{
	public static float TimeScale { get => Time.timeScale; set => Time.timeScale = value; }
}

public class vp_SimpleHUD : MonoBehaviour { }
