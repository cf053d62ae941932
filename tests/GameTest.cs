using System;
using System.Reflection;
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

	// A scene object as Unity loads it: public arrays serialized empty, fields set before Awake.
	protected static T Lay<T>(string name, Action<T> set = null, bool active = true, GameObject parent = null) where T : MonoBehaviour, new()
	{
		var go = Obj(name, Vector3.zero, parent, false);
		var c = go.AddComponent<T>();
		foreach (var f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
			if (f.FieldType.IsArray && f.GetValue(c) == null)
				f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
		set?.Invoke(c);
		go.SetActive(active);
		return c;
	}

	// The loading screen's loader, its picture hidden until a level loads.
	protected static loading LayLoading()
	{
		return Lay<loading>("Loading", l => {
			l.img = Obj("LoadingImage", Vector3.zero, l.gameObject, false);
			l.progressTxt = Obj("Progress", Vector3.zero, l.gameObject).AddComponent<UnityEngine.UI.Text>();
			l.bikeImg = Obj("LoadingBike", Vector3.zero, l.gameObject);
		});
	}

	protected static GameObject Obj(string name, Vector3 pos = default, GameObject parent = null, bool active = true)
	{
		var go = new GameObject(name);
		if (parent) go.transform.SetParent(parent.transform);
		go.transform.position = pos;
		go.SetActive(active);
		return go;
	}
}
