// Replacement for the iTween Visual Path Editor's iTweenPath: named lists of points on objects, looked up by name.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
	public string pathName = "";
	public List<Vector3> nodes = new List<Vector3>();

	// The nodes of the path on an active object with this name (case ignored); null, with an error logged, when there is none.
	public static Vector3[] GetPath(string requestedName)
	{
		var found = FindObjectsOfType<iTweenPath>().FirstOrDefault(p => string.Equals(p.pathName, requestedName, System.StringComparison.OrdinalIgnoreCase));
		if (found != null) return found.nodes.ToArray();
		Debug.LogError("iTweenPath: no path named " + requestedName);
		return null;
	}
}
