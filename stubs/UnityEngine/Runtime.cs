// A plain stand-in for the Unity engine: time, input, coroutine waits, the application and scene
// loading, with only the members that the game's scripts call.
using System;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>The frame's seconds times timeScale.</summary>
		public static float deltaTime { get; internal set; }

		public static float timeScale = 1;
	}

	public enum KeyCode
	{
		A,
		D,
		W,
		K,
		L,
		Space,
		LeftShift,
		Alpha1
	}

	public static class Input
	{
		public static bool GetKey(KeyCode key) => Host.held.Contains(key);

		/// <summary>True only in the frame after the press.</summary>
		public static bool GetKeyDown(KeyCode key) => Host.pressed.Contains(key);

		/// <summary>True only in the frame after the release.</summary>
		public static bool GetKeyUp(KeyCode key) => Host.released.Contains(key);

		public static float GetAxis(string axisName) => Host.axes.TryGetValue(axisName, out var value) ? value : 0;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Application
	{
		public static event Action quitting;

		public static void Quit()
		{
			quitting?.Invoke();
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex { get; internal set; }
	}

	/// <summary>Scene files are not written: loading a scene only records its index.</summary>
	public static class SceneManager
	{
		internal static int loaded;

		public static void LoadScene(int sceneBuildIndex)
		{
			loaded = sceneBuildIndex;
		}

		public static Scene GetActiveScene() => new Scene { buildIndex = loaded };
	}
}

namespace UnityEngine.UI
{
	// The scripts only name this namespace; it exists in this assembly through this class.
	internal class Namespace
	{
	}
}
