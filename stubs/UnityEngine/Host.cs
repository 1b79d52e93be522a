// Stand-in for the Unity engine: the player. It keeps the scene, runs its frames, sends the scripts
// their messages, turns the user's acts into events and prints what a user would see or hear.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        class Routine
        {
            internal MonoBehaviour owner;
            internal IEnumerator body;
            internal float wake;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static int frames;
        static Vector2? click;

        /// <summary>
        /// Every line printed since the last Reset.
        /// </summary>
        public static readonly List<string> Log = new List<string>();

        public static TextWriter Output = Console.Out;

        /// <summary>
        /// What OnGUI drew in the last frame, one control a line.
        /// </summary>
        public static IEnumerable<string> OnScreen => GUI.drawn.Select(c => c.ToString());

        internal static float time => (float)(frames * 0.02);

        public static void Reset()
        {
            objects.Clear();
            routines.Clear();
            started.Clear();
            Log.Clear();
            frames = 0;
            click = null;
            Input.held.Clear();
            Input.pressed.Clear();
            Input.released.Clear();
            Input.axes.Clear();
            GUI.Begin(null);
            Application.isWebPlayer = false;
        }

        public static void Run(TextReader input)
        {
            Frame();
            string line;
            while ((line = input.ReadLine()) != null && Execute(line))
            {
            }
        }

        /// <summary>
        /// One console command; false for quit.
        /// </summary>
        public static bool Execute(string line)
        {
            string[] words = line.Split('#')[0].Trim().Split(' ', 2);
            string command = words[0], rest = words.Length > 1 ? words[1].Trim() : "";
            string[] args = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            GameObject target;
            try
            {
                switch (command)
                {
                    case "":
                        break;
                    case "quit":
                        return false;
                    case "objects":
                        foreach (GameObject o in objects)
                            Print($"{o.name} tag {o.tag}, {(o.activeInHierarchy ? "active" : "inactive")}, position {o.transform.position}");
                        break;
                    case "show":
                        if ((target = Target(rest, false)) != null)
                            Show(target);
                        break;
                    case "click":
                        if ((target = Target(rest, true)) != null)
                        {
                            // Only OnMouseDown is sent; Unity would follow it with OnMouseUp and
                            // OnMouseUpAsButton when the button is released.
                            if (target.collider)
                                SendMessage(target, "OnMouseDown", false);
                            Frame();
                            PrintScreen();
                        }
                        break;
                    case "press":
                        Press(rest);
                        break;
                    case "gui":
                        PrintScreen();
                        break;
                    case "hover":
                    case "unhover":
                        if ((target = Target(rest, true)) != null && target.collider)
                            SendMessage(target, command == "hover" ? "OnMouseEnter" : "OnMouseExit", false);
                        break;
                    case "enter":
                    case "stay":
                    case "exit":
                        GameObject other = Target(args[1], true);
                        if ((target = Target(args[0], true)) != null && other != null)
                            SendMessage(target, command == "enter" ? "OnTriggerEnter" : command == "stay" ? "OnTriggerStay" : "OnTriggerExit",
                                false, other.collider);
                        break;
                    case "visible":
                    case "invisible":
                        if ((target = Target(rest, true)) != null)
                            SendMessage(target, command == "visible" ? "OnBecameVisible" : "OnBecameInvisible", false);
                        break;
                    case "send":
                        if ((target = Target(args[0], true)) != null)
                            SendMessage(target, args[1], true);
                        break;
                    case "hold":
                        Input.held.Add(rest);
                        Input.pressed.Add(rest);
                        break;
                    case "release":
                        Input.held.Remove(rest);
                        Input.released.Add(rest);
                        break;
                    case "axis":
                        Input.axes[rest.Substring(0, rest.LastIndexOf(' '))] = Number(args[^1]);
                        break;
                    case "set":
                        Set(args[0], rest.Substring(args[0].Length).Trim());
                        break;
                    case "wait":
                        int count = args.Length == 0 ? 1 : (int)Math.Round(Number(args[0]) / Time.deltaTime);
                        for (int i = 0; i < count; i++)
                            Frame();
                        break;
                    default:
                        Print($"unknown command {command}");
                        break;
                }
            }
            catch (Exception e)
            {
                Print($"cannot do \"{line.Trim()}\": {e.Message}");
            }
            return true;
        }

        public static GameObject Find(string name) => objects.FirstOrDefault(o => o.name == name);

        static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

        /// <summary>
        /// The object of that name; one that a user acts on must be active, and its scripts are
        /// started first.
        /// </summary>
        static GameObject Target(string name, bool acted)
        {
            GameObject found = Find(name);
            if (found == null)
                Print($"no object {name}");
            else if (acted && !found.activeInHierarchy)
            {
                Print($"{name} is not active");
                return null;
            }
            else if (acted)
                StartPending();
            return found;
        }

        static void Press(string text)
        {
            GUI.Control button = GUI.drawn.FirstOrDefault(c => c.kind == "Button" && c.text.Replace('\n', ' ') == text);
            if (button == null)
            {
                Print($"no button \"{text}\" on screen");
                return;
            }
            click = new Vector2(button.rect.x + button.rect.width / 2, button.rect.y + button.rect.height / 2);
            Frame();
            Frame();
            PrintScreen();
        }

        static void PrintScreen()
        {
            foreach (string control in OnScreen)
                Print("  " + control);
        }

        static void Show(GameObject o)
        {
            Print($"{o.name} tag {o.tag}, {(o.active ? "active" : "inactive")}, position {o.transform.position}, " +
                  $"rotation {o.transform.eulerAngles}, parent {Format(o.transform.parent)}");
            foreach (Component component in o.components)
            {
                string state = component.Describe();
                if (state != null)
                    Print($"  {component.GetType().Name}: {state}");
            }
        }

        /// <summary>
        /// The Inspector: OBJECT.COMPONENT.MEMBER, or TYPE.MEMBER for a static one.
        /// </summary>
        static void Set(string path, string value)
        {
            string[] parts = path.Split('.');
            object target = null;
            Type type = null;
            if (parts.Length == 3)
            {
                target = Find(parts[0])?.components.FirstOrDefault(c => c.GetType().Name == parts[1]);
                type = target?.GetType();
            }
            else if (parts.Length == 2)
                type = objects.SelectMany(o => o.components).Select(c => c.GetType().Assembly).Append(typeof(Host).Assembly)
                    .Distinct().SelectMany(a => a.GetTypes()).FirstOrDefault(t => t.Name == parts[0]);
            FieldInfo field = type?.GetField(parts[^1]);
            PropertyInfo property = type?.GetProperty(parts[^1]);
            Type valueType = field?.FieldType ?? property?.PropertyType;
            if (valueType == null || (field?.IsStatic ?? property.GetMethod.IsStatic) != (target == null))
            {
                Print($"nothing to set at {path}");
                return;
            }
            object converted = Convert.ChangeType(value, valueType, CultureInfo.InvariantCulture);
            if (field != null)
                field.SetValue(target, converted);
            else
                property.SetValue(target, converted);
            Print($"{path} = {Format(converted)}");
        }

        /// <summary>
        /// Start for the scripts not yet started, FixedUpdate, Update, the coroutines whose wait is
        /// over, LateUpdate, one OnGUI pass with the pending click; then time advances.
        /// </summary>
        static void Frame()
        {
            StartPending();
            // FixedUpdate runs exactly once per frame here, while Unity runs it zero or more times
            // per frame to keep pace with its fixed timestep.
            Broadcast("FixedUpdate");
            Broadcast("Update");
            foreach (Routine routine in routines.ToList())
            {
                if (!routine.owner.gameObject.activeInHierarchy)
                    routines.Remove(routine);
                else if (routine.wake <= time + 0.0001f && !Step(routine))
                    routines.Remove(routine);
            }
            Broadcast("LateUpdate");
            GUI.Begin(click);
            click = null;
            // There is one OnGUI pass per frame, while Unity calls OnGUI several times a frame,
            // for layout and for each event such as a repaint or mouse input.
            Broadcast("OnGUI");
            frames++;
            Input.pressed.Clear();
            Input.released.Clear();
        }

        static List<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static void StartPending()
        {
            foreach (MonoBehaviour script in Scripts())
                if (script.enabled && script.gameObject.activeInHierarchy && started.Add(script))
                    Call(script, "Start");
        }

        static void Broadcast(string message)
        {
            foreach (MonoBehaviour script in Scripts())
                if (script.enabled && script.gameObject.activeInHierarchy)
                    Call(script, message);
        }

        internal static void SendMessage(GameObject target, string message, bool requireReceiver, params object[] args)
        {
            bool received = false;
            foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>().ToList())
                received |= Call(script, message, args);
            if (!received && requireReceiver)
                Error($"SendMessage {message} has no receiver!");
        }

        /// <summary>
        /// Calls the script's method of that name, whatever its access; one that returns an
        /// IEnumerator runs as a coroutine. False when the script has no such method.
        /// </summary>
        internal static bool Call(MonoBehaviour script, string message, params object[] args)
        {
            if (!methods.TryGetValue((script.GetType(), message), out MethodInfo method))
            {
                for (Type type = script.GetType(); method == null && type != typeof(MonoBehaviour); type = type.BaseType)
                    method = type.GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                methods[(script.GetType(), message)] = method;
            }
            if (method == null)
                return false;
            try
            {
                object[] parameters = method.GetParameters().Length == 0 ? null : new[] { args.FirstOrDefault() };
                if (method.Invoke(script, parameters) is IEnumerator routine)
                    StartCoroutine(script, routine);
            }
            catch (TargetInvocationException e)
            {
                Fail(script, message, e.InnerException);
            }
            return true;
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            if (Step(routine))
                routines.Add(routine);
        }

        /// <summary>
        /// Runs a coroutine up to its next yield; false once it is over.
        /// </summary>
        static bool Step(Routine routine)
        {
            try
            {
                if (!routine.body.MoveNext())
                    return false;
            }
            catch (Exception e)
            {
                Fail(routine.owner, "coroutine", e);
                return false;
            }
            // Any yielded value other than WaitForSeconds, null included, resumes the coroutine in
            // the next frame: frames are 0.02 seconds apart, so a wake 0.01 ahead is due by then.
            // A WaitForSeconds(0.05) yielded at time t is due at the frame at t + 0.06. Unity
            // would wait for a yielded nested coroutine or IEnumerator to finish, which this does
            // not.
            routine.wake = time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0.01f);
            return true;
        }

        static void Fail(MonoBehaviour script, string message, Exception e) =>
            Error($"{e.GetType().Name} in {script.name}.{script.GetType().Name}.{message}: {e.Message}");

        static void Print(string line)
        {
            Log.Add(line);
            Output.WriteLine(line);
        }

        internal static void Say(string text) => Print($"[{time.ToString("0.00", CultureInfo.InvariantCulture)}] {text}");

        internal static void Error(string text) => Say("error: " + text);

        internal static string Format(object value) => value switch
        {
            null => "null",
            float f => (Math.Round(f, 4) + 0.0).ToString("0.####", CultureInfo.InvariantCulture),
            bool b => b ? "true" : "false",
            _ => value.ToString()
        };
    }
}
