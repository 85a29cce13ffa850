/*
 * Central audio player, reached through GenericSingleton<SoundManager_Script>._instance. It
 * depends on the order of its children: the AudioSource on child 0 carries background music, child
 * 2 plays short effects, and child 3 plays level fail or complete clips. The sliders set the
 * global listener volume and the music volume, and each change is saved to PlayerPrefs. The set_
 * methods apply a given value and move the matching slider to it. The AudioClip fields are
 * assigned in the Inspector.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundManager_Script : GenericSingleton<SoundManager_Script>
{
    public Slider volumeSilder;
    public Slider musicSilder;
     
    public AudioClip mmSound;
    public AudioClip gpSound;
    public AudioClip buttonClick;
    public AudioClip levelFail;
    public AudioClip levelComplete;
    public AudioClip crashCar;
    public AudioClip blast;
    public AudioClip rocketlauncher;
    public AudioClip robotToBike;

    // Use this for initialization
    public override void Awake()
    {
        base.Awake();
    }

    public void changeVolume()
    {

        // AudioListener.volume scales all audio, music included, so the heard music level is
        // listener volume times music source volume; for example, 0.5 and 0.8 give 0.4.
        AudioListener.volume = volumeSilder.value;
        PlayerPrefs.SetFloat("savedVolume", volumeSilder.value);

    }

    public void changeMusic_Vol()
    {
        // Only the music source on child 0 changes, and the value is stored under
        // "savedMusicVolume".
        transform.GetChild(0).GetComponent<AudioSource>().volume = musicSilder.value;
        PlayerPrefs.SetFloat("savedMusicVolume", musicSilder.value);
    }
    public void set_AudioListinerVolume(float temp)
    {
        AudioListener.volume = temp;
        volumeSilder.value = temp;
    }

    public void set_AudioListinerMusic(float temp)
    {
        transform.GetChild(0).GetComponent<AudioSource>().volume = temp;
        musicSilder.value = temp;
    }

    public void playMusic_Sound(AudioClip temp)
    {
        transform.GetChild(0).GetComponent<AudioSource>().clip = temp;
        transform.GetChild(0).GetComponent<AudioSource>().Play();
    }

    public void gp_Sound_Stop()
    {
        transform.GetChild(0).GetComponent<AudioSource>().Stop();
    }
    public void gp_Sound_Resume()
    {
        // AudioSource.Stop resets the playback position, so after gp_Sound_Stop this restarts the
        // clip from the beginning instead of continuing it.
        transform.GetChild(0).GetComponent<AudioSource>().Play();
    }

    public void robotToBikeSound()
    {
        // Every effect shares the single source on child 2, so starting a new effect cuts off any
        // effect that is still playing.
        transform.GetChild(2).GetComponent<AudioSource>().clip = robotToBike;
        transform.GetChild(2).GetComponent<AudioSource>().Play();
    }

    public void buttonClickSound()
    {
        transform.GetChild(2).GetComponent<AudioSource>().clip = buttonClick;
        transform.GetChild(2).GetComponent<AudioSource>().Play();
    }

    public void crashCarSound()
    {
        transform.GetChild(2).GetComponent<AudioSource>().clip = crashCar;
        transform.GetChild(2).GetComponent<AudioSource>().Play();
    }

    public void rocketlauncherSound()
    {
        transform.GetChild(2).GetComponent<AudioSource>().clip = rocketlauncher;
        transform.GetChild(2).GetComponent<AudioSource>().Play();
    }

    public void blastSound()
    {
        transform.GetChild(2).GetComponent<AudioSource>().clip = blast;
        transform.GetChild(2).GetComponent<AudioSource>().Play();
    }

    public void levelFail_Or_CompleteSound(AudioClip temp)
    {
        // Child 3 is a separate source, so a result clip does not interrupt the music or the
        // effects.
        transform.GetChild(3).GetComponent<AudioSource>().clip = temp;
        transform.GetChild(3).GetComponent<AudioSource>().Play();
    }
    public void Stop_levelFail_Or_CompleteSound()
    {
        transform.GetChild(3).GetComponent<AudioSource>().Stop();
    }
}
