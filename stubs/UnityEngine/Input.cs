// Stand-in for Unity: keyboard and mouse input, as the host hands it in for one frame.
namespace UnityEngine
{
    public enum KeyCode
    {
        None,
        E
    }

    public static class Input
    {
        internal static KeyCode keyDown;
        internal static int buttonDown = -1;
        internal static int buttonUp = -1;

        public static Vector3 mousePosition;

        public static bool GetKeyDown(KeyCode key)
        {
            return key == keyDown;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == buttonDown;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == buttonUp;
        }

        internal static void Clear()
        {
            keyDown = KeyCode.None;
            buttonDown = buttonUp = -1;
        }
    }
}
