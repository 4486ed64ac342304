/*
 * Scene-wide holder of sound clips, reachable through the static esInstance set in Awake. Scroll
 * sounds share one AudioSource that stays muted for the first second.
 */
using UnityEngine;

public class SoundContainer : MonoBehaviour {

	public static SoundContainer				esInstance;

	public AudioClip[]			acWeaponHits;
	public AudioClip[]			acDeathSounds;
	public AudioClip[]			acSquelch;
	public AudioClip[]			acScrollOpen;
	public AudioClip[]			acScrollClose;
	public AudioClip			acRangedReflect;

	private AudioSource			asScrollSounds;
	
	void Awake () {
		esInstance					= this;
		
		asScrollSounds				= GetComponent<AudioSource>();
		asScrollSounds.mute			= true;
		Invoke("Unmute", 1f);
	}

	void Unmute () {
		asScrollSounds.mute			= false;
	}
	
	public void PlayScrollOpen (int i) {
		// If the clip is already loaded the call returns without replaying, even when the earlier
		// playback has ended.
		if (asScrollSounds.clip == acScrollOpen[i]) {
			return;
		}
		asScrollSounds.Stop();
		asScrollSounds.clip			= acScrollOpen[i];
		asScrollSounds.Play();
	}
	public void PlayScrollClose (int i) {
		if (asScrollSounds.clip == acScrollClose[i]) {
			return;
		}
		asScrollSounds.Stop();
		asScrollSounds.clip			= acScrollClose[i];
		asScrollSounds.Play();
	}
}
