using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// The virtual joystick (inside "Prefabs/VirtualJoystick"): it follows the pointer that spawned it and writes the
/// stick's offset from where it was touched into its owner's JsInputVector (length at most 1).
/// Its rect is the stick's reach; child 0 is the knob.
/// </summary>
public class JoystickController : MonoBehaviour
{
    //Joystick following a pointer flag
    public bool IsActivated;

    //The pointer followed and the level that reads the stick
    private PointerEventData pointerData;
    private LevelInputManager owner;

    //Where the pointer first touched
    private Vector2 origin;

    /// <summary>
    /// Follow this pointer for the owner
    /// </summary>
    /// <param name="ped">Pointer data</param>
    /// <param name="inputManager">Owner</param>
    public void ActivateJoystick(PointerEventData ped, LevelInputManager inputManager)
    {
        this.pointerData = ped;
        this.owner = inputManager;
        this.origin = ped.position;
        this.IsActivated = true;

        UpdateStick();
    }

    private void Update()
    {
        if (IsActivated)
        {
            UpdateStick();
        }
    }

    /// <summary>
    /// Write the stick's offset and move the knob
    /// </summary>
    private void UpdateStick()
    {
        float reach = ((RectTransform)transform).sizeDelta.x / 2.0f;
        Vector2 stick = (pointerData.position - origin) / reach;

        if (stick.magnitude > 1.0f)
        {
            stick = stick.normalized;
        }

        owner.JsInputVector = new Vector3(stick.x, stick.y, 0.0f);
        ((RectTransform)transform.GetChild(0)).anchoredPosition = stick * reach;
    }
}
