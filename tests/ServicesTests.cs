/*
 * Builds small scenes by hand to check two services: mute buttons that silence and restore music
 * and effects through one SoundManager, and a level page whose locked-level purchase unlocks only
 * once the billing test switch reports payment.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ServicesTests : GameTest
{
	/// <summary>
	/// Wires all five audio sources and two clips onto one object, so PlaySource1Clip(1) has a clip
	/// at index 1.
	/// </summary>
	static SoundManager LaySoundManager()
	{
		var go = new GameObject("SoundManager");
		var sound = go.AddComponent<SoundManager>();
		sound.musicSource = go.AddComponent<AudioSource>();
		sound.source1 = go.AddComponent<AudioSource>();
		sound.source2 = go.AddComponent<AudioSource>();
		sound.source3 = go.AddComponent<AudioSource>();
		sound.bikeSource = go.AddComponent<AudioSource>();
		sound.source1Clips = new[] { new AudioClip(), new AudioClip() };
		return sound;
	}

	[Fact]
	public void MuteButtonsTurnMusicAndSoundsOffAndOn()
	{
		var sound = LaySoundManager();
		// IsMute is static, so it is reset here; a mute left over from another test would stop the
		// music before the first assertion.
		MuteMusic.IsMute = false;
		MuteSounds.IsMute = false;
		var music = new GameObject("MusicBtn");
		music.AddComponent<Image>();
		var musicBtn = music.AddComponent<MuteMusic>();
		musicBtn.muteTex = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), Vector2.zero);
		musicBtn.unMuteTex = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), Vector2.zero);
		var sounds = new GameObject("SoundBtn");
		sounds.AddComponent<Image>();
		var soundsBtn = sounds.AddComponent<MuteSounds>();
		Host.Frame();
		Assert.True(sound.musicSource.isPlaying);

		// The first click on each button mutes: the music stops, a newly played effect stays
		// silent and the music button shows its mute sprite.
		musicBtn.OnClick();
		soundsBtn.OnClick();
		sound.PlaySource1Clip(1);
		Assert.False(sound.musicSource.isPlaying);
		Assert.False(sound.source1.isPlaying);
		Assert.Same(musicBtn.muteTex, music.GetComponent<Image>().overrideSprite);

		musicBtn.OnClick();
		soundsBtn.OnClick();
		sound.PlaySource1Clip(1);
		Assert.True(sound.musicSource.isPlaying);
		Assert.True(sound.source1.isPlaying);
		Assert.Same(musicBtn.unMuteTex, music.GetComponent<Image>().overrideSprite);
	}

	[Fact]
	public void LockedLevelPurchaseUnlocksOnlyWhenBillingPays()
	{
		new GameObject("AdManager").AddComponent<AdManager>();
		var page = new GameObject("LevelSelection");
		// The page stays inactive while its fields are filled and is activated only afterwards, so
		// components starting on activation already see the text and lock button.
		page.SetActive(false);
		var selection = page.AddComponent<LevelSelection_BikeMaster>();
		selection.objectsType1 = selection.objectsType2 = selection.objectsType3 = new GameObject[0];
		selection.LevlNumb_txt = page.AddComponent<Text>();
		selection.LockBtn = new GameObject("Lock");
		page.SetActive(true);
		LevelSelection_BikeMaster.M_currentLevel = 3;

		// While billing does not pay, the purchase changes nothing and the unlocked count keeps
		// its default of 1.
		selection.OpenUpgrade();
		Assert.Equal(1, PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked, 1));

		Services.Billing.TestPays = true;
		selection.OpenUpgrade();
		Assert.Equal(15, PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked, 1));
		Assert.Equal("LEVEL 3", selection.LevlNumb_txt.text);
		Assert.False(selection.LockBtn.activeSelf);
	}
}
