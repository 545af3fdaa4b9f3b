/*
 * Stand-in for Unity's UI and event system packages: a text label, and the pointer handlers that
 * the host calls when a control is pressed or lifted.
 */
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>The scripts name this namespace but load scenes through Application.</summary>
    public static class SceneManager { }
}
