/*
 * Starts the attached AudioSource on load; change_music stops it, swaps in one of two clips and
 * plays again.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class ingame_music : MonoBehaviour {

	public AudioClip clip1;

	public AudioClip clip2;

	// Use this for initialization
	void Start () {

		GetComponent<AudioSource>().Play();
	}

	public void change_music(int i)
	{
		GetComponent<AudioSource>().Stop();

		// Only 1 picks clip1; any other value picks clip2.
		if(i == 1)
			GetComponent<AudioSource>().clip = clip1;
		else
			GetComponent<AudioSource>().clip = clip2;

		GetComponent<AudioSource>().Play();
	}
}
