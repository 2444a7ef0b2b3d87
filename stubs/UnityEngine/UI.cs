// Stand-in for Unity's UI and event system: the components that the game's scripts read and set.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}

namespace UnityEngine.EventSystems
{
    // Nothing is selected and the pointer is over no UI element: the UI's clicks reach the scripts
    // as the events that the scene wires (see Host.Send).
    public class EventSystem : Behaviour
    {
        public static EventSystem current { get; } = new EventSystem();

        public GameObject currentSelectedGameObject
        {
            get { return null; }
        }

        public bool IsPointerOverGameObject()
        {
            return false;
        }
    }
}
