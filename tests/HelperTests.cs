/*
 * Checks two helpers on an 800x480 screen: FixItFit's resizing of GUITexture insets under the
 * slider object, and a photo captured by capture and then shown by showphotos.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HelperTests : GameTest
{
	[Fact]
	public void FixItFitScalesInsetsAndAPhotoTakenIsShown()
	{
		Host.SetScreen(800, 480);
		var screens = new GameObject("Screens");
		var button = new GameObject("Button").AddComponent<GUITexture>();
		button.pixelInset = new Rect(0, 0, 128, 64);
		button.transform.SetParent(screens.transform);
		var bg = new GameObject("Bg") { tag = "bg" }.AddComponent<GUITexture>();
		bg.transform.SetParent(screens.transform);
		screens.AddComponent<FixItFit>().verticalslider = screens;
		Host.Frame();
		// After one frame the 128x64 button is expected as an 80x40 inset centred on its origin,
		// and the texture tagged "bg" is expected to fill the whole 800x480 screen, centred.
		Assert.Equal(new Rect(-40, -20, 80, 40), button.pixelInset);
		Assert.Equal(new Rect(-400, -240, 800, 480), bg.pixelInset);

		var cam = new GameObject("Cam").AddComponent<capture>();
		var show = cam.gameObject.AddComponent<showphotos>();
		show.Image[0] = new GameObject("Photo").AddComponent<Image>();
		Host.Frame();
		cam.Resetcapture();
		cam.StartCoroutine(cam.Capturedata1());
		Host.Frame(2);
		show.ShowImage();
		// The shown photo is expected to be the 800 px screen width divided by 1.75 and rounded
		// up: 457.14 becomes 458.
		Assert.Equal(Mathf.CeilToInt(800 / 1.75f), show.Image[0].overrideSprite.texture.width);
	}
}
