/*
 * Mute toggle: reads the global listener volume at start and switches between 0 and 1 on click.
 * The wave icon is shown while sound is on.
 */
using UnityEngine;

public class UI_Volume : MonoBehaviour {

	private bool bMute = false;

	public GameObject goWaves;

	// Use this for initialization
	void Start () {
		bMute = AudioListener.volume <= 0;
		goWaves.SetActive(!bMute);
	}

	public void Clicked()
	{
		bMute = !bMute;
		goWaves.SetActive(!bMute);
		AudioListener.volume = bMute ? 0 : 1;
	}
}
