// Stand-in for UnityEngine.UI, UnityEngine.Events and UnityEngine.EventSystems. No layout: nothing is
// drawn and no UI raycast hits; the host hands clicks and drags to an object's handlers.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void Invoke() { foreach (var call in listeners.ToArray()) call(); }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class RawImage : Graphic
    {
        public Texture texture;
    }

    public class Text : Graphic
    {
        string textValue = string.Empty;
        readonly List<UnityAction> dirtyVertices = new List<UnityAction>();
        public int fontSize = 14;

        public string text
        {
            get { return textValue; }
            set
            {
                if (textValue == value) return;
                textValue = value;
                foreach (var callback in dirtyVertices.ToArray()) callback();
            }
        }

        public void RegisterDirtyVerticesCallback(UnityAction action) { dirtyVertices.Add(action); }
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
        public Image image { get { return GetComponent<Image>(); } }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();

        public void OnPointerClick(PointerEventData eventData)
        {
            // This stub fires onClick for any pointer event, unlike Unity, which ignores clicks
            // from buttons other than the left one.
            if (enabled && interactable && gameObject.activeInHierarchy) onClick.Invoke();
        }
    }

    public class Slider : Selectable
    {
        float valueField;
        public float minValue;
        public float maxValue = 1f;
        public float value
        {
            get { return valueField; }
            // Only assignment clamps here, and nothing is raised, unlike Unity, which re-clamps
            // the value when minValue or maxValue changes and invokes onValueChanged.
            set { valueField = Mathf.Clamp(value, minValue, maxValue); }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }

    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem) { }
    }

    public class PointerEventData : BaseEventData
    {
        public Vector2 position;
        public Vector2 delta;
        public bool dragging;
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
    }

    public struct RaycastResult
    {
        public GameObject gameObject;
    }

    public class EventSystem : MonoBehaviour
    {
        public static EventSystem current { get; internal set; }

        void OnEnable() { current = this; }

        /// <summary>No UI layout here, so no UI object is ever under the pointer.</summary>
        public void RaycastAll(PointerEventData eventDataCurrentPosition, List<RaycastResult> raycastResults) { raycastResults.Clear(); }
    }
}
