using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Every test starts from a clean engine: no objects, time 0, no input, empty PlayerPrefs.
public abstract class GameTest
{
	protected GameTest()
	{
		Host.Reset(Path.Combine(Path.GetTempPath(), "stuntbike-tests-" + Environment.ProcessId));
	}

	protected static T Add<T>(string name) where T : Component, new()
	{
		var go = GameObject.Find(name) ?? new GameObject(name);
		return go.GetComponent<T>() ?? go.AddComponent<T>();
	}
}
