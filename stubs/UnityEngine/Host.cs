// Stand-in for Unity: the player loop that the Unity host runs. Not a Unity type: the start (example/)
// and the tests use it to load the scene, run frames and hand in the player's input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal static bool loaded;
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        private static GameObject pointer;
        private static GameObject lastHit;
        private static GameObject downHit;

        // Empties the scene, to build a new one.
        public static void Reset()
        {
            GameObject.all.Clear();
            coroutines.Clear();
            pendingDestroy.Clear();
            loaded = false;
            pointer = lastHit = downHit = null;
            Input.Clear();
            GUI.Clear();
        }

        // The scene is loaded: every component's Awake, then every component's Main.
        public static void LoadScene()
        {
            loaded = true;
            List<Component> components = Components();
            foreach (Component component in components)
                Send(component, "Awake");
            foreach (Component component in components)
                Send(component, "Main");
        }

        internal static void Awaken(Component component)
        {
            Send(component, "Awake");
            Send(component, "Main");
        }

        // One frame: Start for new components, mouse events, Update, coroutines, OnGUI, then destruction.
        public static void Frame()
        {
            List<Component> components = Components();
            foreach (Component component in components)
                if (component is MonoBehaviour behaviour && !behaviour.started && Runs(behaviour))
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            SendMouseEvents();
            foreach (Component component in components)
                if (component is MonoBehaviour behaviour && Runs(behaviour))
                    Send(behaviour, "Update");
            foreach (Coroutine coroutine in coroutines.ToArray())
                if (coroutine.owner == null || !Step(coroutine))
                    coroutines.Remove(coroutine);
            GUI.Clear();
            foreach (Component component in components)
                if (component is MonoBehaviour behaviour && Runs(behaviour))
                    Send(behaviour, "OnGUI");
            foreach (Object obj in pendingDestroy)
            {
                obj.destroyed = true;
                if (obj is GameObject gameObject)
                    foreach (Component component in gameObject.components)
                        component.destroyed = true;
            }
            GameObject.all.RemoveAll(o => o.destroyed);
            pendingDestroy.Clear();
            Input.Clear();
        }

        // Every object of the scene, inactive ones too.
        public static GameObject[] Objects
        {
            get { return GameObject.all.ToArray(); }
        }

        // True while a coroutine waits for a later frame (the game's coroutines wait for a WWW).
        public static bool Waiting
        {
            get { return coroutines.Count > 0; }
        }

        // Left (0) or right (1) button down in one frame, up in the next, the pointer on target.
        public static void Click(GameObject target, int button)
        {
            pointer = target;
            Input.buttonDown = button;
            Frame();
            Input.buttonUp = button;
            Frame();
        }

        public static void Key(KeyCode key)
        {
            Input.keyDown = key;
            Frame();
        }

        // Calls a method by name on the component (Unity's messages, UI events), logging what it throws.
        public static bool Send(object target, string method, params object[] args)
        {
            if (target == null)
                return false;
            Type type = target.GetType();
            if (!methods.TryGetValue((type, method), out MethodInfo info))
            {
                foreach (MethodInfo m in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    if (m.Name == method && m.GetParameters().Length == args.Length)
                        info = m;
                methods[(type, method)] = info;
            }
            if (info == null)
                return false;
            ParameterInfo[] parameters = info.GetParameters();
            for (int i = 0; i < args.Length; i++)
                if (args[i] is string text && parameters[i].ParameterType != typeof(string))
                    args[i] = Convert.ChangeType(text, parameters[i].ParameterType);
            try
            {
                info.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                LogException(e.InnerException);
            }
            return true;
        }

        internal static bool Step(Coroutine coroutine)
        {
            try
            {
                return coroutine.routine.MoveNext();
            }
            catch (Exception e)
            {
                LogException(e);
                return false;
            }
        }

        private static void LogException(Exception e)
        {
            Debug.Log(e.GetType().Name + ": " + e.Message);
        }

        private static bool Runs(Behaviour behaviour)
        {
            return behaviour.enabled && behaviour.gameObject.activeInHierarchy && !behaviour.destroyed;
        }

        private static List<Component> Components()
        {
            List<Component> components = new List<Component>();
            foreach (GameObject o in GameObject.all)
                components.AddRange(o.components);
            return components;
        }

        private static void SendAll(GameObject target, string method)
        {
            if (target != null && target.activeInHierarchy)
                foreach (Component component in target.components.ToArray())
                    if (component is MonoBehaviour behaviour && behaviour.enabled)
                        Send(component, method);
        }

        // As Unity's SendMouseEvents: down or up, then exit and enter when the pointer moved, then over.
        private static void SendMouseEvents()
        {
            GameObject hit = pointer != null && pointer.activeInHierarchy ? pointer : null;
            if (Input.buttonDown == 0 && hit != null)
            {
                downHit = hit;
                SendAll(hit, "OnMouseDown");
            }
            else if (Input.buttonUp == 0 && downHit != null)
            {
                SendAll(downHit, "OnMouseUp");
                downHit = null;
            }
            if (hit != lastHit)
            {
                SendAll(lastHit, "OnMouseExit");
                SendAll(hit, "OnMouseEnter");
            }
            SendAll(hit, "OnMouseOver");
            lastHit = hit;
        }
    }
}
