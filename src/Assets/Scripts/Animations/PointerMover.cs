/*
 * Bobs a pointer between its start position and one unit along its forward axis. On the first
 * Player contact, it replaces itself with a spark effect tinted in the game colour and notifies
 * LevelInputManager, either that the pointer was hit or to spawn the next animation pointer.
 */
using UnityEngine;
using Brirovex;

public class PointerMover : MonoBehaviour {
    public PlacementContext PointerContext;    
    private bool hasCollided;
    private Vector3 posA;
    private Vector3 posB;
    private bool goForward;
    private float speed;
    private int maxCount;
    private int count;

    void Start() {
        hasCollided = false;
        posA = transform.position;
        posB = posA + transform.forward;
        goForward = true;
        speed = 0.07f;
        maxCount = 12;
        count = 0;
    }

    /// <summary>
    /// Each direction lasts 14 steps (count runs 0 to 13) at 0.07 units per step, so the pointer
    /// travels 0.98 units and turns back just short of posB.
    /// </summary>
    void FixedUpdate() {
        Vector3 position = transform.position;
        if (goForward) {
            transform.position = Vector3.MoveTowards(position, posB, speed);
            if (count > maxCount) {
                goForward = false;
                count = 0;
            } else {
                count++;
            }
        } else {
            transform.position = Vector3.MoveTowards(position, posA, speed);
            if (count > maxCount) {
                goForward = true;
                count = 0;
            } else {
                count++;
            }
        }
    }

	private void OnTriggerEnter(Collider c) {
		if (c.gameObject.tag == "Player" && !hasCollided) {
			hasCollided = true;
			GameObject fireworks = (GameObject)Instantiate(Resources.Load("Prefabs/Effects/SparkShower", typeof(GameObject)));
            fireworks.transform.position = transform.position;
            var main = fireworks.transform.GetComponent<ParticleSystem>().main;
            Color gameColor = GameMethods.GetGameColor(GameValues.GameColor);
            main.startColor = gameColor;
            // Destroy is deferred to the end of the frame, so the switch below still runs.
            Destroy(gameObject);
            switch (PointerContext) {
                case PlacementContext.Level: GameObject.Find("CanvasBase").GetComponent<LevelInputManager>().PointerTriggered(); break;
                case PlacementContext.LevelAnimation: GameObject.Find("CanvasBase").GetComponent<LevelInputManager>().SpawnNextAnimationPointer(gameColor); break;
            }
		}		
	}
}
