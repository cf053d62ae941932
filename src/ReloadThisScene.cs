using System;
using UnityEngine;
using Random = System.Random;

/// <summary>
/// No per-frame or startup behavior is defined here yet.
/// </summary>
public class ReloadThisScene : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
