/*
 * Removes its object Lifetime seconds after Start; with HasAudio set, it plays the object's
 * AudioSource at the game sound volume on Awake.
 */
using UnityEngine;
using Brirovex;

public class DestroyByTime : MonoBehaviour {
    public float Lifetime;
    public bool HasAudio;

    private void Awake() {
        if (HasAudio) {
            AudioSource source = gameObject.GetComponent<AudioSource>();
            source.volume = GameValues.SoundVolume;
            source.Play();
        }
    }

    private void Start() {
		Destroy(gameObject, Lifetime);
	}	
}
