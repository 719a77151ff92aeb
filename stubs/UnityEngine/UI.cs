// Stand-in for the Unity engine's UI, events and event-system types: they hold the state that scripts set and read.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        private readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void Invoke() { foreach (UnityAction a in listeners.ToArray()) a(); }
    }

    public class UnityEvent<T0>
    {
        private readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        /// <summary>
        /// No Invoke here, so listeners added are never called, unlike Unity, whose
        /// UnityEvent&lt;T0&gt;.Invoke runs them.
        /// </summary>
        public void AddListener(UnityAction<T0> call) => listeners.Add(call);
    }
}

namespace UnityEngine.EventSystems
{
    public class BaseEventData { }

    public class PointerEventData : BaseEventData
    {
        /// <summary>
        /// The event system argument is ignored, unlike Unity, which keeps it in the event data.
        /// </summary>
        public PointerEventData(EventSystem eventSystem) { }
        public Vector2 position { get; set; }
    }

    public interface IEventSystemHandler { }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }

    public class UIBehaviour : MonoBehaviour { }

    public class EventSystem : UIBehaviour
    {
        public int pixelDragThreshold { get; set; } = 10;
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Graphic : EventSystems.UIBehaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class MaskableGraphic : Graphic { }

    public class Image : MaskableGraphic
    {
        public Sprite sprite { get; set; }
        public float fillAmount { get; set; } = 1f;
    }

    public class RawImage : MaskableGraphic { }

    public class Text : MaskableGraphic
    {
        public string text { get; set; } = string.Empty;
        public Font font { get; set; }
    }

    public class Selectable : EventSystems.UIBehaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick { get; private set; } = new ButtonClickedEvent();
        internal override Component CloneComponent()
        {
            var b = (Button)base.CloneComponent();
            b.onClick = new ButtonClickedEvent();
            return b;
        }
    }

    public class Slider : Selectable
    {
        /// <summary>
        /// Stored unclamped, unlike Unity, which clamps a slider's value to its min and max.
        /// </summary>
        public float value { get; set; }
    }

    public class InputField : Selectable { }

    public class ScrollRect : EventSystems.UIBehaviour
    {
        public class ScrollRectEvent : UnityEvent<Vector2> { }
        public ScrollRectEvent onValueChanged { get; private set; } = new ScrollRectEvent();
        internal override Component CloneComponent()
        {
            var s = (ScrollRect)base.CloneComponent();
            s.onValueChanged = new ScrollRectEvent();
            return s;
        }
    }
}

// Namespaces the scripts open without using a member of them.
namespace UnityEngine.Networking { internal static class NamespaceMarker { } }
namespace UnityEngine.Audio { internal static class NamespaceMarker { } }
namespace UnityEngine.Experimental.Rendering { internal static class NamespaceMarker { } }
