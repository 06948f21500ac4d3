// Small replacement for the ControlFreak2 touch-input kit: input state is set by the example.
using UnityEngine;

namespace ControlFreak2
{
	public static class CF2Input
	{
		public static KeyCode? Held;
		public static bool GetKey(KeyCode key) => Held == key;
	}

	public class TouchButton : MonoBehaviour
	{
		public bool Pressed;
		public bool PressedOrToggled() => Pressed;
	}

	public class UFPSControlFreak2Input : MonoBehaviour { public Vector2 MouseLookSensitivity; }
}
