/*
 * Spins a pickup about its up axis at 100 degrees per second. On the first Player trigger, it
 * plays the bolt sound and reports its transform to LevelInputManager.
 */
using UnityEngine;
using Brirovex;

public class BoltSpinner : MonoBehaviour {
    private bool hasCollided;

    private void FixedUpdate() {
        transform.RotateAround(transform.position, transform.up, 100f * Time.fixedDeltaTime);        
    }

	private void OnTriggerEnter(Collider c) {
		if (c.gameObject.tag == "Player" && !hasCollided) {
			hasCollided = true;
			GameValues.AudioControllerRef.PlayEffect((AudioClip)Resources.Load("Audio/Bolt", typeof(AudioClip)));
			GameObject.Find("CanvasBase").GetComponent<LevelInputManager>().BoltTrigger(transform);
		}			
	}
}
