using UnityEngine;

/// <summary>
/// Voice callouts, played on this object's AudioSource. Timer calls its warnings on every frame of
/// their window, so a call that repeats the callout just played plays nothing.
/// </summary>
public class CommandSounds : MonoBehaviour {

	public AudioClip OneMinute, ThirtySeconds, TenSeconds, OneTarget, Complete;
	AudioClip last;

	public void OneMinuteLeft(){
		Say (OneMinute);
	}

	public void ThirtySecondsLeft(){
		Say (ThirtySeconds);
	}

	public void TenSecondsRemaining(){
		Say (TenSeconds);
	}

	public void OneTargetRemaining(){
		Say (OneTarget);
	}

	public void MissionComplete(){
		Say (Complete);
	}

	void Say(AudioClip clip){
		if (clip == last) {
			return;
		}
		last = clip;
		GetComponent<AudioSource> ().PlayOneShot (clip);
	}
}
