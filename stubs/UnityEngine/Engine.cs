// Stand-in for the Unity player's frame loop, the host's handle on the engine stand-in: it holds
// the scene's objects, runs frames and delivers input, coroutines, collisions and messages to the
// scripts. Not part of Unity's API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<GameObject> Objects = new List<GameObject>();
		static readonly List<(MonoBehaviour owner, IEnumerator routine, float resumeAt)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
		static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();
		static float gameTime;

		/// <summary>An empty scene, as when a new one is loaded: no objects, no saved progress. The time
		/// scale is global and stays, as in Unity.</summary>
		public static void Reset()
		{
			Objects.Clear();
			routines.Clear();
			touching.Clear();
			PlayerPrefs.values.Clear();
			gameTime = 0;
		}

		/// <summary>Press at a screen pixel for a frame, release in the next.</summary>
		public static void Click(float x, float y)
		{
			Input.mousePosition = new Vector3(x, y, 0);
			Input.buttonDown = true;
			Frame();
			Input.buttonUp = true;
			Frame();
		}

		public static void Key(KeyCode key)
		{
			Input.keyDown = key;
			Frame();
		}

		public static void Wait(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds * 60); i++) Frame();
		}

		public static void Frame()
		{
			Time.deltaTime = Time.timeScale / 60;
			gameTime += Time.deltaTime;
			foreach (MonoBehaviour script in Scripts().Where(s => !s.started))
			{
				script.started = true;
				Call(script, "Start");
			}
			Send("Update");
			foreach (var r in routines.ToList())
			{
				if (r.resumeAt <= gameTime && r.owner.gameObject.activeInHierarchy)
				{
					routines.Remove(r);
					Resume(r.owner, r.routine);
				}
			}
			Collide();
			Send("OnGUI");
			Input.buttonDown = Input.buttonUp = false;
			Input.keyDown = null;
		}

		/// <summary>Calls a method by name, private ones included, on every script of an active object.</summary>
		public static void Send(string message, params object[] args)
		{
			foreach (MonoBehaviour script in Scripts()) Call(script, message, args);
		}

		static List<MonoBehaviour> Scripts() =>
			Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		static void Call(MonoBehaviour script, string message, params object[] args)
		{
			MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null || method.GetParameters().Length != args.Length) return;
			try
			{
				method.Invoke(script, args);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException);
			}
		}

		/// <summary>Runs a coroutine to its next yield; WaitForSeconds counts game time.</summary>
		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			try
			{
				if (routine.MoveNext())
					routines.Add((owner, routine, gameTime + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
			}
			catch (Exception e)
			{
				Console.WriteLine(e);
			}
		}

		/// <summary>Box colliders of active objects that begin or stop overlapping, one of the two
		/// with a Rigidbody, send OnCollisionEnter or OnCollisionExit to the scripts of both.</summary>
		static void Collide()
		{
			List<BoxCollider> boxes = Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<BoxCollider>()).ToList();
			var now = new HashSet<(BoxCollider, BoxCollider)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
					if ((boxes[i].gameObject.rigidbody != null || boxes[j].gameObject.rigidbody != null) && Overlap(boxes[i], boxes[j]))
						now.Add((boxes[i], boxes[j]));
			foreach (var pair in now.Except(touching)) Tell(pair, "OnCollisionEnter");
			foreach (var pair in touching.Except(now)) Tell(pair, "OnCollisionExit");
			touching = now;
		}

		static bool Overlap(BoxCollider a, BoxCollider b)
		{
			Vector3 gap = a.transform.position - b.transform.position, reach = (a.size + b.size) * 0.5f;
			return Math.Abs(gap.x) < reach.x && Math.Abs(gap.y) < reach.y && Math.Abs(gap.z) < reach.z;
		}

		static void Tell((BoxCollider a, BoxCollider b) pair, string message)
		{
			foreach (GameObject o in new[] { pair.a.gameObject, pair.b.gameObject }.Where(o => o.activeInHierarchy))
				foreach (MonoBehaviour script in o.components.OfType<MonoBehaviour>().ToList())
					Call(script, message, new Collision());
		}
	}
}
