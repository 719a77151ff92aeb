/*
 * Spins the object's second child about z once BeginAnimation is called. The angle lives in
 * GameValues.LoadingZ, is seeded from the child's current rotation, and is lowered by speed
 * degrees each physics step until StopAnimation ends every coroutine.
 */
using UnityEngine;
using System.Collections;
using Brirovex;

public class LoadingAnimator : MonoBehaviour {
    public float speed;
    private Transform loadingOverlay;

    public void BeginAnimation() {
        loadingOverlay = transform.GetChild(1);
		speed = 2f;
        GameValues.LoadingZ = loadingOverlay.eulerAngles.z;
        StartCoroutine("RunLoadingAnimation");
    }

    public void StopAnimation() {
        StopAllCoroutines();
    }

    private IEnumerator RunLoadingAnimation() {
        float x = loadingOverlay.eulerAngles.x;
        float y = loadingOverlay.eulerAngles.y;
        while (true) {
            loadingOverlay.rotation = Quaternion.Euler(x, y, GameValues.LoadingZ);
            GameValues.LoadingZ -= speed;
            yield return new WaitForFixedUpdate();
        }
    }
}
