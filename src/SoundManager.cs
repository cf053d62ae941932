using UnityEngine;

/// <summary>
/// Plays the game's clips by index: source 1 and 2 for effects, source 3 for the rider's voice, the bike source
/// for the engine, and the music source for the background music. Music and sounds can each be turned off.
/// </summary>
public class SoundManager : MonoBehaviour {
	public static SoundManager obj;
	public AudioSource musicSource, source1, source2, source3, bikeSource;
	public AudioClip[] source1Clips, source2Clips, source3Clips, bikeClips;
	bool soundsOn = true;

	void Awake()
	{
		obj = this;
	}

	public void PlaySource1Clip(int clip, float delay = 0f)
	{
		if (!soundsOn)
			return;
		source1.clip = source1Clips[clip];
		if (delay > 0f)
			Invoke("PlaySource1", delay);
		else
			PlaySource1();
	}

	void PlaySource1()
	{
		source1.Play();
	}

	public void PlaySource2Clip(int clip, int loop = 0)
	{
		Play(source2, source2Clips[clip], loop == 1);
	}

	public void PlaySource3Clip(int clip, int loop, string note)
	{
		Debug.Log("Source3 clip " + clip + note);
		Play(source3, source3Clips[clip], loop == 1);
	}

	public void playBikeSound(int clip, int delay, bool loop)
	{
		Play(bikeSource, bikeClips[clip], loop);
	}

	public void stopBikeSound()
	{
		bikeSource.Stop();
	}

	public void StopBgM()
	{
		musicSource.Stop();
	}

	void Play(AudioSource source, AudioClip clip, bool loop)
	{
		if (!soundsOn)
			return;
		source.clip = clip;
		source.loop = loop;
		source.Play();
	}

	public void EnableMusic()
	{
		if (!musicSource.isPlaying)
			musicSource.Play();
	}

	public void DisableMusic()
	{
		musicSource.Stop();
	}

	public void EnableSounds()
	{
		soundsOn = true;
	}

	public void DisableSounds()
	{
		soundsOn = false;
		source1.Stop();
		source2.Stop();
		source3.Stop();
		bikeSource.Stop();
	}
}
