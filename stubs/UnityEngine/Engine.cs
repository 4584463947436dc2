// Stands in for the Unity engine's runtime (UnityEngine): screen, GUI, input, application, physics, random
// numbers, logging and time, and Engine, the frame loop that the real engine runs, for a host to call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
	}

	public static class GUI
	{
		public static GUISkin skin;
		/// <summary>
		/// What the frame drew, in order, and what the host clicked and typed for it.
		/// </summary>
		public static List<string> Drawn = new List<string>();
		public static string Clicked;
		public static string Typed;

		public static void Label(Rect position, string text)
		{
			Drawn.Add("label " + text);
		}

		public static string TextField(Rect position, string text)
		{
			text = Typed ?? text;
			Drawn.Add("field " + text);
			return text;
		}

		public static bool Button(Rect position, string text)
		{
			Drawn.Add("button " + text);
			return text == Clicked;
		}
	}

	public static class Input
	{
		/// <summary>
		/// What the host set for the frame: the key released and the Vertical axis; the mouse stays where it was moved.
		/// </summary>
		public static KeyCode? KeyUp;
		public static float Vertical;
		public static Vector3 mousePosition;

		public static bool GetKeyUp(KeyCode key)
		{
			return KeyUp == key;
		}

		public static float GetAxis(string axisName)
		{
			return axisName == "Vertical" ? Vertical : 0;
		}
	}

	public static class Application
	{
		public static int loadedLevel;
		public static int? Requested;
		public static bool Quitting;

		public static void LoadLevel(int index)
		{
			Requested = index;
		}

		public static void Quit()
		{
			Quitting = true;
		}
	}

	public static class Physics
	{
		public static HashSet<(Collider, Collider)> Ignored = new HashSet<(Collider, Collider)>();

		public static void IgnoreCollision(Collider collider1, Collider collider2)
		{
			Ignored.Add((collider1, collider2));
		}
	}

	public static class Random
	{
		static System.Random Source = new System.Random();

		public static int Range(int min, int max)
		{
			return Source.Next(min, max);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			System.Console.WriteLine(message);
		}
	}

	public static class Time
	{
		public static float deltaTime = 0.1f;
		public static float time;
	}

	public static class Engine
	{
		/// <summary>
		/// Builds scene n of the build settings; the scenes register it.
		/// </summary>
		public static System.Action<int> SceneBuilder;
		static List<Routine> Routines = new List<Routine>();

		class Routine
		{
			public MonoBehaviour Owner;
			public IEnumerator Body;
			public float ResumeAt;
		}

		public static void Load(int index)
		{
			GameObject.Scene.Clear();
			Routines.Clear();
			Application.Requested = null;
			Application.loadedLevel = index;
			SceneBuilder(index);
		}

		/// <summary>
		/// One frame: Start, Update, the coroutines whose wait has run out, OnGUI, then the level asked for.
		/// </summary>
		public static void Frame()
		{
			GUI.Drawn.Clear();
			List<MonoBehaviour> Waiting;
			while ((Waiting = Behaviours().FindAll(Behaviour => !Behaviour.Started)).Count > 0)
			{
				foreach (var Behaviour in Waiting)
				{
					Behaviour.Started = true;
					Call(Behaviour, "Start");
				}
			}
			foreach (var Behaviour in Behaviours())
			{
				Call(Behaviour, "Update");
			}
			Time.time += Time.deltaTime;
			foreach (var Routine in Routines.ToArray())
			{
				// A destroyed object's coroutines stop.
				if (!GameObject.Scene.Contains(Routine.Owner.gameObject))
				{
					Routines.Remove(Routine);
				}
				else if (Routine.ResumeAt <= Time.time)
				{
					Step(Routine);
				}
			}
			foreach (var Behaviour in Behaviours())
			{
				Call(Behaviour, "OnGUI");
			}
			if (Application.Requested != null)
			{
				Load(Application.Requested.Value);
			}
			GUI.Clicked = null;
			GUI.Typed = null;
			Input.KeyUp = null;
			Input.Vertical = 0;
		}

		static List<MonoBehaviour> Behaviours()
		{
			return GameObject.Scene.SelectMany(Object => Object.Components).OfType<MonoBehaviour>().ToList();
		}

		/// <summary>
		/// Calls a script's public method by name, as the engine does, on objects still in the scene; what
		/// the script throws is logged.
		/// </summary>
		public static void Call(Component part, string methodName, object value = null)
		{
			var Method = part.GetType().GetMethod(methodName);
			if (Method == null || !GameObject.Scene.Contains(part.gameObject))
			{
				return;
			}
			try
			{
				Method.Invoke(part, Method.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (System.Reflection.TargetInvocationException e)
			{
				Debug.Log(e.InnerException);
			}
		}

		public static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			var TMP = new Routine { Owner = owner, Body = body };
			Routines.Add(TMP);
			Step(TMP);
		}

		static void Step(Routine routine)
		{
			try
			{
				if (routine.Body.MoveNext())
				{
					routine.ResumeAt = Time.time + ((routine.Body.Current as WaitForSeconds)?.Seconds ?? 0);
					return;
				}
			}
			catch (System.Exception e)
			{
				Debug.Log(e);
			}
			Routines.Remove(routine);
		}
	}
}
