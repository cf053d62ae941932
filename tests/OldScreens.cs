using UnityEngine;

// Lays out the old generation's GUITexture screens as their scenes hold them, and clicks them.
static class OldScreens
{
	// A GUITexture named name, a 50-pixel square centred on the viewport point (x, y).
	public static GUITexture Tex(string name, float x, float y, Transform parent = null)
	{
		var t = new GameObject(name).AddComponent<GUITexture>();
		t.transform.position = new Vector3(x, y, 0);
		t.transform.localScale = Vector3.zero;
		t.pixelInset = new Rect(-25, -25, 50, 50);
		if (parent) t.transform.SetParent(parent);
		return t;
	}

	// Textures that the screen only looks up, put out of the pointer's way.
	public static void Away(params string[] names)
	{
		foreach (var n in names) Tex(n, -5, -5);
	}

	public static GUIText Text(string name)
	{
		return new GameObject(name).AddComponent<GUIText>();
	}

	public static void Click(string name)
	{
		Rect r = GameObject.Find(name).GetComponent<GUIElement>().GetScreenRect();
		Host.Click(new Vector2(r.x + r.width / 2, r.y + r.height / 2));
	}

	// The engine logs what a message threw; a screen that works throws nothing.
	public static void NoExceptions()
	{
		Xunit.Assert.DoesNotContain(Host.Log, l => l.StartsWith("Exception"));
	}
}
