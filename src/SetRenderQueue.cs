/*
 * At start, sets the shared material's render queue to queue, then assigns queues to the shared
 * materials in order, stopping at the shorter array.
 */
using UnityEngine;

[AddComponentMenu("Effects/SetRenderQueue")]
[RequireComponent(typeof(Renderer))]
public class SetRenderQueue : MonoBehaviour {
	public int[] queues;
	public int queue = 1;

	protected void Start () {
		Renderer rend = GetComponent<Renderer>();
		// With no renderer, no shared material or a null queues array, nothing is changed.
		if (!rend || !rend.sharedMaterial || queues == null)
			return;

		rend.sharedMaterial.renderQueue = queue;
		Material[] materials = rend.sharedMaterials;
		for (int i = 0; i < queues.Length && i < materials.Length; i++)
			materials[i].renderQueue = queues[i];
	}
}
