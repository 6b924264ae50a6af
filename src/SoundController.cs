/*
 * Plays a randomly chosen piano clip through this object's AudioSource.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {
	public AudioClip[] pianoSoundList;
	public AudioClip[] FuncSoundList;

	public void PlayJumpPianoSound ()
	{
		// Integer Range excludes its maximum, so the indices run from 0 to Length-1.
		int PianoNum = Random.Range (0,pianoSoundList.Length);
		this.gameObject.GetComponent<AudioSource>().clip = pianoSoundList[PianoNum];
		this.gameObject.GetComponent<AudioSource>().Play();
	}
}
