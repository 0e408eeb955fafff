/*
 * Plays a random clip from audioClips, either on Start as tocarQuandoCriar selects or on request,
 * at this position or through the attached audio source.
 */
using System;
using UnityEngine;

[Serializable]
public class SonsPontuais : MonoBehaviour {
	
	public TocarSomAoCriar tocarQuandoCriar = TocarSomAoCriar.NAO_TOCAR;
	
	public AudioClip[] audioClips;
	
	public virtual void Start()
	{
		if (tocarQuandoCriar == TocarSomAoCriar.AT_POINT) {
			TocarSomAtPoint();
		} else if (tocarQuandoCriar == TocarSomAoCriar.NORMAL) {
			TocarSom();
		}
	}
	
	public virtual void TocarSomAtPoint()
	{
		// Plays at this object's position at full volume.
		AudioSource.PlayClipAtPoint(SorteiaSom(), transform.position, 1);
	}
	
	public virtual void TocarSom()
	{
		// Does nothing if no audio source is attached.
		if (audio) {
			audio.clip = SorteiaSom();
			audio.Play();
		}
	}
	
	public virtual AudioClip SorteiaSom()
	{
		// The integer Range excludes its maximum, so the index runs from 0 to Length-1.
		return audioClips[UnityEngine.Random.Range(0, audioClips.Length)];
	}
}
