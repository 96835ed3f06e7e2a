using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static, so scenes run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs a scene of the example host on typed commands and keeps what it printed.</summary>
public abstract class SceneTest
{
	protected readonly StringWriter output = new StringWriter();

	protected SceneTest()
	{
		Console.SetOut(output);
		Application.platform = RuntimePlatform.Android;
	}

	protected static T Run<T>(string scene, params string[] commands) where T : MonoBehaviour
	{
		return (T)Program.Run(scene, new StringReader(string.Join("\n", commands)));
	}

	protected string[] Printed() => output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
}
