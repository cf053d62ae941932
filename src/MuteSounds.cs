/*
 * Toggles a static sound-effects mute flag on click and applies it to SoundManager, swapping the
 * button sprite to match.
 */
using UnityEngine;
using UnityEngine.UI;

public class MuteSounds : MonoBehaviour {
	/// <summary>
	/// Static, so every MuteSounds button reads and flips the same flag.
	/// </summary>
	public static bool IsMute;
	public Image thisImage;
	public Sprite muteTex,unMuteTex;
	public void OnClick ()
	{
		IsMute=!IsMute;

		updateSoundsStatus();
	}
	void OnEnable()
	{
		thisImage = GetComponent<Image>();
		this.updateSoundsStatus();
	}
	void updateSoundsStatus()
	{
		if(IsMute)
		{
			SoundManager.obj.DisableSounds();
			thisImage.overrideSprite = this.muteTex;
		}
		else
		{
			SoundManager.obj.EnableSounds();
			thisImage.overrideSprite = this.unMuteTex;
		}
	}
}
