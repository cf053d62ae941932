/*
 * Plays clips from Sounds by index on the attached AudioSource: Checksound plays a non-looping
 * clip that Stopsound cuts off after 0.5 s, Checksoundloop loops one, and neither restarts a
 * source already playing.
 */
using UnityEngine;

public class Leveleditorsound : MonoBehaviour {

    public AudioClip[] Sounds;
	// Use this for initialization
	void Start () {
	
	}

    void Checksound(int Number)
    {
        GetComponent<AudioSource>().clip = Sounds[Number];
        if (!GetComponent<AudioSource>().isPlaying)
            GetComponent<AudioSource>().PlayOneShot(Sounds[Number]);
        GetComponent<AudioSource>().loop = false;
        Invoke("Stopsound",0.5f);
    }
    
    void Checksoundloop(int Number)
    {
        GetComponent<AudioSource>().clip = Sounds[Number];
        if(!GetComponent<AudioSource>().isPlaying)
        GetComponent<AudioSource>().Play();
        GetComponent<AudioSource>().loop = true;
    }

    void Stopsound()
    {
        GetComponent<AudioSource>().Stop();
    }
}
