using UnityEngine;

public class Background_Music : MonoBehaviour
{
    public static Background_Music bmMusic;
    public AudioClip[] acMusic;
    public AudioClip acSlomoStart;
    public AudioClip acSlomoEnd;
    public AudioSource asSlomo;
    public AudioSource asPlayer;
    int iCurrIndex;

    bool bFadeOut;
    float fMainVolume;
    float fSlomoVolume;
    float fMinVolume;
    float fPrevTimeScale;

    // Use this for initialization
    void Awake ()
    {
        // Keeps one music object across scene loads; any duplicate is destroyed immediately.
        if (bmMusic == null)
        {
            bmMusic = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            DestroyImmediate(gameObject);
        }
	}

    
	void Start()
    {
        //initialize audio player
        asPlayer = GetComponent<AudioSource>();

        fPrevTimeScale = Time.timeScale;
        //assure music begins with a song that is not intended to be played more than once
        iCurrIndex = 0;
        fMainVolume = asPlayer.volume;
        fSlomoVolume = asSlomo.volume;
        // In slow motion, the music drops to half its starting volume.
        fMinVolume = fMainVolume * 0.5f;
        PlayAudioClip(acMusic[iCurrIndex]);
    }

    //general play music
    void PlayAudioClip(AudioClip acClip)
    {
        //reset audio player, a fade out included
        bFadeOut = false;
        asPlayer.Stop();
        asPlayer.volume = fMainVolume;
        asPlayer.loop = true;
        asPlayer.time = 0.0f;
        asPlayer.clip = acClip;
        //play clip
        asPlayer.Play();
    }

    void PlayCurrent()
    {
        //reset audio player
        PlayAudioClip(acMusic[iCurrIndex]);
    }

    void Update()
    {
        //check if current song is intro AND the player is no longer touching the last gui button (i.e. the title screen)
        if(!Kneersite.kPlayer.CanChoose() && asPlayer.clip == acMusic[0] && !bFadeOut)
        {
            //pick another song to play next
            iCurrIndex = Random.Range(1, acMusic.Length);
            //prepare for fade out
            bFadeOut = true;
            //start to play next song after four seconds
            Invoke("PlayCurrent", 4.0f);
        }
        else if (Kneersite.kPlayer.CanChoose() && asPlayer.clip != acMusic[0])
        {
            PlayAudioClip(acMusic[0]);
        }

        //fade out current song if necessary
        if (bFadeOut)
        {
            asPlayer.volume -= 0.3f * Time.deltaTime * fMainVolume;
            if (asPlayer.volume <= 0.0)
            {
                bFadeOut = false;
                asPlayer.clip = null;
                asPlayer.Stop();
            }
        }

        // Comparing against the last frame's time scale means the cue plays only on the frame slow
        // motion starts or ends.
        if (Time.timeScale < fPrevTimeScale)
        {
            asPlayer.volume = fMinVolume;
            
            asSlomo.Stop();
            asSlomo.time = 0.0f;
            asSlomo.volume = fSlomoVolume;
            asSlomo.loop = false;
            asSlomo.clip = acSlomoStart;
            asSlomo.Play();
        }
        else if (Time.timeScale > fPrevTimeScale)
        {
            asPlayer.volume = fMainVolume;

            asSlomo.Stop();
            asSlomo.time = 0.0f;
            asSlomo.volume = fSlomoVolume;
            asSlomo.loop = false;
            asSlomo.clip = acSlomoEnd;
            asSlomo.Play();
        }
        fPrevTimeScale = Time.timeScale;
    }
}
