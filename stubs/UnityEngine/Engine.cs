// Stand-in for the Unity engine: time, input, the immediate-mode GUI and the player's services.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace UnityEngine
{
    public static class Time
    {
        public static float time => Host.time;
        /// <summary>
        /// This is fixed at 0.02 seconds, the step Host's clock takes each frame, whereas Unity's
        /// deltaTime varies from frame to frame.
        /// </summary>
        public static float deltaTime => 0.02f;
    }

    public enum KeyCode
    {
        Space,
        X,
        JoystickButton0,
        JoystickButton1
    }

    /// <summary>
    /// Keys by Unity's names ("x", "space", "right shift"); mouse buttons are held as "mouse0" and
    /// "mouse1". GetKeyDown and GetKeyUp are true only in the first frame after the change.
    /// </summary>
    public static class Input
    {
        internal static readonly HashSet<string> held = new HashSet<string>();
        internal static readonly HashSet<string> pressed = new HashSet<string>();
        internal static readonly HashSet<string> released = new HashSet<string>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetKey(string name) => held.Contains(name);

        public static bool GetKey(KeyCode key) => GetKey(Name(key));

        public static bool GetKeyDown(string name) => pressed.Contains(name);

        public static bool GetKeyUp(KeyCode key) => released.Contains(Name(key));

        public static bool GetMouseButton(int button) => held.Contains("mouse" + button);

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;

        static string Name(KeyCode key) => Regex.Replace(key.ToString(), "(?<=[a-z])(?=[A-Z0-9])", " ").ToLowerInvariant();
    }

    public static class Screen
    {
        /// <summary>
        /// The screen is a fixed 1024 by 768, where Unity reports the real size of the window or
        /// player.
        /// </summary>
        public static int width => 1024;
        public static int height => 768;
    }

    public static class Application
    {
        public static bool isWebPlayer;

        public static void OpenURL(string url) => Host.Say("open URL " + url);

        /// <summary>
        /// This only logs the script, while Unity's ExternalEval runs it in the web page that hosts
        /// the player.
        /// </summary>
        public static void ExternalEval(string script) => Host.Say("ExternalEval " + script);
    }

    public static class Debug
    {
        public static void Log(object message) => Host.Say("log: " + message);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditModeAttribute : Attribute
    {
    }

    /// <summary>
    /// Immediate mode: every call of an OnGUI pass is recorded, with its absolute rectangle, as what
    /// is on screen. The pass's click goes to the first button it lands in, and is then used up.
    /// </summary>
    public static class GUI
    {
        internal class Control
        {
            internal string kind, text;
            internal Rect rect;
            internal Texture image;

            public override string ToString() => $"{kind} {rect} " +
                (text != null ? "\"" + text.Replace('\n', ' ') + "\"" : "[" + Host.Format(image) + "]");
        }

        internal static List<Control> drawn = new List<Control>();
        internal static Vector2? click;
        static readonly Stack<Vector2> groups = new Stack<Vector2>();
        static Vector2 offset;

        public static GUISkin skin;
        /// <summary>
        /// skin, contentColor and depth are only stored. Draw never reads them, so unlike in Unity
        /// they change nothing in what is recorded.
        /// </summary>
        public static Color contentColor;
        public static int depth;

        public static void BeginGroup(Rect position)
        {
            groups.Push(offset);
            offset = new Vector2(offset.x + position.x, offset.y + position.y);
        }

        public static void EndGroup() => offset = groups.Pop();

        public static void Box(Rect position, string text) => Draw("Box", position, text, null);

        public static void Box(Rect position, Texture image) => Draw("Box", position, null, image);

        public static void Label(Rect position, string text) => Draw("Label", position, text, null);

        /// <summary>
        /// This always returns the text it was given, since nothing can be typed here; Unity
        /// returns the text as the user has edited it.
        /// </summary>
        public static string TextField(Rect position, string text)
        {
            Draw("TextField", position, text, null);
            return text;
        }

        public static bool Button(Rect position, string text)
        {
            Control button = Draw("Button", position, text, null);
            if (click is Vector2 point && button.rect.Contains(point))
            {
                click = null;
                return true;
            }
            return false;
        }

        static Control Draw(string kind, Rect position, string text, Texture image)
        {
            var control = new Control
            {
                kind = kind, text = text, image = image,
                rect = new Rect(offset.x + position.x, offset.y + position.y, position.width, position.height)
            };
            drawn.Add(control);
            return control;
        }

        internal static void Begin(Vector2? pendingClick)
        {
            drawn = new List<Control>();
            groups.Clear();
            offset = new Vector2(0, 0);
            click = pendingClick;
        }
    }
}
