// Stands in for the Unity engine: UnityEngine.EventSystems (the event system answers what the host says about UI hits).
namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
        public virtual bool IsActive() { return enabled && gameObject.activeInHierarchy; }
    }

    public class EventSystem : UIBehaviour
    {
        // The active one, or one made on a new GameObject when there is none.
        public static EventSystem current
        {
            get
            {
                foreach (EventSystem e in Object.FindObjectsOfType<EventSystem>())
                    if (e.enabled && e.gameObject.activeInHierarchy) return e;
                return new GameObject("EventSystem").AddComponent<EventSystem>();
            }
        }

        // True when the host's input hit a UI object (Host.PointerOverUI).
        public bool IsPointerOverGameObject() { return Host.PointerOverUI; }
        public bool IsPointerOverGameObject(int pointerId) { return Host.PointerOverUI; }
    }

    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem) { }
    }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
    }

    public interface IEventSystemHandler { }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
}
