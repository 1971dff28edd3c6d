// A plain stand-in for the Unity engine's host: it holds the scene, runs frames in Unity's order,
// and takes the key presses and axes that a player would give. Trigger and mouse messages are
// delivered with GameObject.SendMessage.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Host
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public WaitForSeconds wait;
			public double until;
			public int frame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<GameObject, double> removals = new Dictionary<GameObject, double>();
		static double time;
		static int frame;

		/// <summary>The live objects of the scene, inactive ones (prefabs) included.</summary>
		public static IReadOnlyList<GameObject> Objects => objects;

		/// <summary>
		/// One frame: Start on each script not started yet, then Update on each, in the order they
		/// were added; then the coroutines that are due, then the removals that are due.
		/// </summary>
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			frame++;
			var scripts = behaviours.ToArray();
			foreach (var script in scripts)
				if (script.Live && !script.started)
				{
					script.started = true;
					script.Call("Start");
				}
			foreach (var script in scripts)
				if (script.Live && script.started)
					script.Call("Update");
			foreach (var routine in routines.ToArray())
			{
				var owner = routine.owner.gameObject;
				if (!owner.activeSelf || owner.removed)
					routines.Remove(routine);
				else if (routine.wait == null ? frame > routine.frame : time >= routine.until)
				{
					routines.Remove(routine);
					Run(routine.owner, routine.steps);
				}
			}
			foreach (var due in removals.Where(removal => time >= removal.Value).ToArray())
			{
				removals.Remove(due.Key);
				due.Key.removed = true;
				objects.Remove(due.Key);
				behaviours.RemoveAll(script => script.gameObject == due.Key);
			}
			pressed.Clear();
			released.Clear();
		}

		public static void Press(KeyCode key)
		{
			held.Add(key);
			pressed.Add(key);
		}

		public static void Release(KeyCode key)
		{
			held.Remove(key);
			released.Add(key);
		}

		public static void SetAxis(string name, float value)
		{
			axes[name] = value;
		}

		/// <summary>An empty scene: no objects, keys, axes or coroutines; timeScale 1; scene 0.</summary>
		public static void Clear()
		{
			objects.Clear();
			behaviours.Clear();
			routines.Clear();
			removals.Clear();
			held.Clear();
			pressed.Clear();
			released.Clear();
			axes.Clear();
			Time.timeScale = 1;
			Time.deltaTime = 0;
			time = 0;
			frame = 0;
			SceneManager.loaded = 0;
		}

		internal static void Run(MonoBehaviour owner, IEnumerator steps)
		{
			if (!steps.MoveNext())
				return;
			var wait = steps.Current as WaitForSeconds;
			routines.Add(new Routine { owner = owner, steps = steps, wait = wait, until = time + (wait?.seconds ?? 0), frame = frame });
		}

		internal static void Remove(GameObject target, float delay)
		{
			var due = time + delay;
			if (!removals.TryGetValue(target, out var earlier) || due < earlier)
				removals[target] = due;
		}
	}
}
