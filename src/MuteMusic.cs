/*
 * Toggles a static music-mute flag on click, then applies it to SoundManager and swaps the button
 * sprite. OnEnable reapplies the flag each time the button is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class MuteMusic : MonoBehaviour {
	public static bool IsMute;
	public Image thisImage;
	public Sprite muteTex,unMuteTex;
	public void OnClick ()
	{
		IsMute=!IsMute;

		updateMusicStatus();
	}
	void OnEnable()
	{
		thisImage = GetComponent<Image>();
		this.updateMusicStatus();
	}
	void updateMusicStatus()
	{
		if(IsMute)
		{
			SoundManager.obj.DisableMusic();
			thisImage.overrideSprite = this.muteTex;
		}
		else
		{
			SoundManager.obj.EnableMusic();
			thisImage.overrideSprite = this.unMuteTex;
		}
	}
}
