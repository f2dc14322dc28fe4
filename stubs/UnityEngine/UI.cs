// Stand-in for the Unity engine's UI and event system parts (UnityEngine.UI,
// UnityEngine.EventSystems): not the engine; nothing is drawn, the components keep what is set.
namespace UnityEngine.UI
{
    public class ScrollRect : Behaviour
    {
        public RectTransform content;

        public bool horizontal = true;

        public float horizontalNormalizedPosition;

        public Vector2 velocity;

        public void StopMovement()
        {
            velocity = Vector2.zero;
        }
    }

    public class Image : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Behaviour
    {
        public string text;

        public Color color = Color.white;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position;
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}
