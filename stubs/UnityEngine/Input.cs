// A plain stand-in for Unity's input, cursor, log and attributes
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        private static HashSet<string> held = new HashSet<string>(), previous = held;
        private static Dictionary<string, float> axes = new Dictionary<string, float>();

        // Says which buttons and keys are held, and how far each axis moved, in the coming frame
        public static void Set(HashSet<string> buttons, Dictionary<string, float> moved)
        {
            previous = held;
            held = buttons;
            axes = moved;
        }

        public static bool GetButton(string buttonName) => held.Contains(buttonName);
        public static bool GetButtonDown(string buttonName) => held.Contains(buttonName) && !previous.Contains(buttonName);
        public static bool GetKeyDown(KeyCode key) => GetButtonDown(key.ToString());
        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
    }

    /// <summary>
    /// Holds only R; Unity's KeyCode names every key.
    /// </summary>
    public enum KeyCode { R }

    public enum CursorLockMode { None, Locked }

    public static class Cursor
    {
        public static CursorLockMode lockState;
        public static bool visible = true;
    }

    public static class Debug
    {
        public static void LogWarning(object message) => Console.WriteLine(message);
    }

    public class SerializeField : Attribute { }

    public class HideInInspector : Attribute { }
}
