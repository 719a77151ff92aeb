/*
 * Rotates the object about its forward axis at 80 degrees per second, with the sign negated when
 * Ccw is set.
 */
using UnityEngine;

public class LockSpinner : MonoBehaviour {
    public bool Ccw;

    private void FixedUpdate() {
        if (Ccw) {
            this.transform.RotateAround(this.transform.position, this.transform.forward, -80f * Time.fixedDeltaTime);
        } else {
            this.transform.RotateAround(this.transform.position, this.transform.forward, 80f * Time.fixedDeltaTime);
        }        
    }
}
