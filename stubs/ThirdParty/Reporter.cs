// Replacement for the Reporter of the "Unity Logs Viewer" asset: the on-screen log viewer, which draws nothing here.
using UnityEngine;

public class Reporter : MonoBehaviour
{
	// Called by ReporterGUI in every OnGUI pass; the log itself is in Host.Log.
	public void OnGUIDraw() { }
}
