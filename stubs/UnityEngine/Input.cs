// Stands in for the Unity engine: the screen, the camera and the frame's mouse and touch input.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        static bool pressed;
        static List<Touch> touches = new List<Touch>();

        public static Vector3 mousePosition;

        public static int touchCount
        {
            get { return touches.Count; }
        }

        public static bool GetMouseButtonDown(int button)
        {
            return pressed && button == 0;
        }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        // The host's: the left button goes down in this frame at a screen point.
        public static void Press(Vector3 point)
        {
            pressed = true;
            mousePosition = point;
        }

        // The host's: a touch begins in this frame at a screen point.
        public static void BeginTouch(Vector2 point)
        {
            touches.Add(new Touch { phase = TouchPhase.Began, position = point });
        }

        internal static void Clear()
        {
            pressed = false;
            touches.Clear();
        }
    }

    // A portrait phone screen.
    public static class Screen
    {
        public static int width = 1080;
        public static int height = 1920;
    }

    // An orthographic camera looking along z.
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        // The camera on the object tagged MainCamera.
        public static Camera main
        {
            get { return GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); }
        }

        float Scale()
        {
            return 2 * orthographicSize / Screen.height;
        }

        public Vector3 ScreenToWorldPoint(Vector3 point)
        {
            Vector3 centre = transform.position;
            return new Vector3(centre.x + (point.x - Screen.width / 2f) * Scale(), centre.y + (point.y - Screen.height / 2f) * Scale(), centre.z + point.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 point)
        {
            Vector3 centre = transform.position;
            return new Vector3((point.x - centre.x) / Scale() + Screen.width / 2f, (point.y - centre.y) / Scale() + Screen.height / 2f, point.z - centre.z);
        }
    }
}
