/*
 * Plays background music on the object's own AudioSource and short effects on the first child's
 * AudioSource, and registers itself in GameValues.AudioControllerRef on Awake. The intro clip
 * plays once and is followed by the looping menu clip. Moves between menu and level music fade
 * out, swap the clip and fade back in. Level clips cycle through eight LevelAudioClips values in
 * turn, and a new effect cuts off any effect still playing.
 */
using UnityEngine;
using System.Collections;
using Brirovex;

public class AudioController : MonoBehaviour {
    private AudioSource masterSource;
    private AudioSource effectSource;
    private AudioClip menuClip;
    private int levelAudioId;

    private void Awake() {
        GameValues.AudioControllerRef = this;
        effectSource = transform.GetChild(0).GetComponent<AudioSource>();
        effectSource.playOnAwake = false;
        effectSource.loop = false;
        effectSource.priority = 128;
        masterSource = gameObject.GetComponent<AudioSource>();
        masterSource.playOnAwake = false;
        masterSource.loop = true;
        // Priority 0 is the highest, so music is the last sound dropped when voices run out.
        masterSource.priority = 0;
        menuClip = (AudioClip)Resources.Load("Audio/Background/Lounge", typeof(AudioClip));
        levelAudioId = 0;
    }

    private void OnApplicationQuit() {
    }

    public void PlayAudio(AudioTransitionModes mode) {
        switch (mode) {
            case AudioTransitionModes.Intro: BeginIntro(); break;
            default: TransitionAudio(mode); break;
        }       
    }

    public void TurnAudioOff() {
        masterSource.Stop();
    }

    public void TurnAudioOn() {
        masterSource.Play();
    }

    private void BeginIntro() {
        if (GameValues.MusicOn) {
            AudioClip intro = (AudioClip)Resources.Load("Audio/Background/LoungeIntro", typeof(AudioClip));
            masterSource.clip = intro;
            masterSource.loop = false;
            masterSource.Play();
            StartCoroutine("SwitchAfterIntro");
        } else {
            // With music off, the menu clip is only assigned, ready for TurnAudioOn.
            masterSource.clip = menuClip;
        }
    }

    private IEnumerator SwitchAfterIntro() {
        // Polls every 0.02 seconds. Once the intro ends, it waits until music is on before
        // starting the looping menu clip.
        while (true) {
            if (!masterSource.isPlaying && GameValues.MusicOn) {
                masterSource.clip = menuClip;
                masterSource.loop = true;
                masterSource.Play();
                break;
            }
            yield return new WaitForSeconds(0.02f);
        }
    }

    private void TransitionAudio(AudioTransitionModes mode) {
        bool toLevel = true;
        if (mode == AudioTransitionModes.LevelToMenu) {
            toLevel = false;                                
        }
        StartCoroutine(BeginTransition(toLevel));
    }

    /// <summary>
    /// Fades out over 15 physics steps at volumes from 14/15 down to 0, swaps the clip, then fades
    /// in from 1/15 to 1. The clip plays only when music is on, but the fade runs either way.
    /// </summary>
    private IEnumerator BeginTransition(bool toLevel) {
        float fixedUpdateCount = 15f;
        float increment = 1f / fixedUpdateCount;
        float volume = 1f - increment;
        for (int i = 0; i < fixedUpdateCount; i++) {  
            float v = Mathf.Clamp01(volume);
            masterSource.volume = v;
            volume -= increment;
            yield return new WaitForFixedUpdate();
        }
        if (toLevel) {
            masterSource.clip = GetLevelClip();
            if (GameValues.MusicOn) {
                masterSource.Play();
            }
        } else {
            masterSource.clip = menuClip;
            if (GameValues.MusicOn) {
                masterSource.Play();
            }
        }
        volume = increment;
        for (int i = 0; i < fixedUpdateCount; i++) {           
            float v = Mathf.Clamp01(volume);
            masterSource.volume = v;
            volume += increment;
            yield return new WaitForFixedUpdate();            
        }
        masterSource.volume = 1f;
    }

    private AudioClip GetLevelClip() {
        // Cycles levelAudioId from 0 through 7 and wraps to 0, using the enum member's name as the
        // Resources path.
        LevelAudioClips clip = (LevelAudioClips)levelAudioId;
        string path = "Audio/Background/" + clip.ToString();
        levelAudioId++;
        if (levelAudioId == 8) {
            levelAudioId = 0;
        }
        return (AudioClip)Resources.Load(path, typeof(AudioClip));
    }

    //Fading master in-level volume to lower volume during time segment
    public void FadeMasterVolume(float targetVolume, bool fadeDown = true) {
        StartCoroutine(FadeMaster(targetVolume, fadeDown));
    }

    /// <summary>
    /// Runs 16 steps so the last one lands on the target. For example, from 0.8 down to 0.4 the
    /// increment is 0.4/15, giving 0.8, 0.773 and so on until the final step sets 0.4.
    /// </summary>
    private IEnumerator FadeMaster(float targetVolume, bool fadeDown) {
        float fixedUpdateCount = 15f;
        //Here we need to scale, so the increment is always the same whether fading up or down
        float deltaVol = Mathf.Abs(masterSource.volume - targetVolume);              
        float increment = deltaVol / fixedUpdateCount;
        float volume = masterSource.volume;
        for (int i = 0; i <= fixedUpdateCount; i++) {              
            float v = Mathf.Clamp01(volume);
            masterSource.volume = v;
            if (fadeDown) {
                volume -= increment;
            } else {
                volume += increment;
            }
            yield return new WaitForFixedUpdate();            
        }
        masterSource.volume = targetVolume;
    }

    public void PlayEffect(AudioClip clip) {
        // One source is shared by all effects, so a new effect cuts off the one still playing.
        if (effectSource.isPlaying) {
            effectSource.Stop();
        }
        effectSource.clip = clip;
        effectSource.volume = GameValues.SoundVolume;
        effectSource.Play();
    }

    public void PlayEffect(ButtonAudioEffects effect) {
        if (effectSource.isPlaying) {
            effectSource.Stop();
        }
        string path = "Audio/ButtonPress/" + effect.ToString();
        AudioClip clip = (AudioClip)Resources.Load(path, typeof(AudioClip));
        effectSource.clip = clip;
        effectSource.volume = GameValues.SoundVolume;
        effectSource.Play();
    }
}
