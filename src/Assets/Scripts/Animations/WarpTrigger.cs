/*
 * On the first Player trigger entry, passes this transform to LevelInputManager.WarpTrigger on the
 * CanvasBase object.
 */
using UnityEngine;
using Brirovex;

public class WarpTrigger : MonoBehaviour {
    private bool hasCollided;

	private void OnTriggerEnter(Collider c) {
		if (c.gameObject.tag == "Player" && !hasCollided) {
			hasCollided = true;
			GameObject.Find("CanvasBase").GetComponent<LevelInputManager>().WarpTrigger(transform);
		}			
	}
}
