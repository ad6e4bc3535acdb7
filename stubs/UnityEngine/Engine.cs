// Stand-in for the Unity engine's player loop: the world of objects, the frame (Start, Update,
// coroutines, trigger contacts, destruction), scene loading from the build list, and the small
// host side that the host program drives (build list, frames, the pointer, `show`).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Engine
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public long resumeFrame;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Object> doomed = new List<Object>();
        static HashSet<(GameObject, GameObject)> contacts = new HashSet<(GameObject, GameObject)>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        static int requested = -1;
        static long frame;

        // Index order: scene name, the name of its root object, the script on that root.
        public static (string scene, string root, Type script)[] BuildList;

        // The loaded scene's script.
        public static MonoBehaviour Script { get; private set; }

        internal static void Request(int index)
        {
            requested = index;
        }

        // Every object goes and the scene is made: its root object with its script, whose unset
        // public fields get blank placeholders.
        public static void Load(int index)
        {
            // Unity sends OnDestroy to the scripts of the scene it unloads; here every object is
            // dropped without OnDestroy.
            objects.Clear();
            routines.Clear();
            doomed.Clear();
            contacts.Clear();
            requested = -1;
            Application.loadedLevel = index;
            (string scene, string root, Type script) = BuildList[index];
            Script = (MonoBehaviour)new GameObject(root).AddComponent(script);
            // Unity fills public fields from the saved scene; here each field still null gets a
            // blank named after it from Placeholder, and an array gets ten of them.
            foreach (FieldInfo field in script.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (field.GetValue(Script) == null)
                {
                    field.SetValue(Script, Placeholder(field.FieldType, field.Name));
                }
            }
            Console.WriteLine("scene " + index + " " + scene);
        }

        static object Placeholder(Type type, string name)
        {
            if (type.IsArray && type != typeof(string[]))
            {
                Array items = Array.CreateInstance(type.GetElementType(), 10);
                for (int i = 0; i < 10; i++)
                {
                    items.SetValue(Placeholder(type.GetElementType(), name + "[" + i + "]"), i);
                }
                return items;
            }
            if (type == typeof(GameObject))
            {
                return new GameObject(name);
            }
            if (type == typeof(Text))
            {
                return new GameObject(name).AddComponent<Text>();
            }
            if (type == typeof(Sprite) || type == typeof(RuntimeAnimatorController))
            {
                Object blank = (Object)Activator.CreateInstance(type);
                blank.name = name;
                return blank;
            }
            return null;
        }

        // One frame of 1/60 s: the coroutines that are due, Start, Update, trigger contacts, then
        // what the frame destroyed and the scene it asked for.
        public static void Frame()
        {
            frame++;
            // Unity resumes waiting coroutines after Update; here they run first, before this
            // frame's Start and Update.
            foreach (Routine routine in routines.ToList())
            {
                if (routine.resumeFrame <= frame && !routine.owner.destroyed)
                {
                    Step(routine);
                }
            }
            foreach (MonoBehaviour script in Running())
            {
                if (!script.started && Runs(script))
                {
                    script.started = true;
                    Send(script, "Start");
                }
            }
            foreach (MonoBehaviour script in Running())
            {
                if (script.started && Runs(script))
                {
                    Send(script, "Update");
                }
            }
            Touch();
            EndOfFrame();
        }

        public static void Run(double seconds)
        {
            for (long n = (long)Math.Round(seconds * 60); n > 0; n--)
            {
                Frame();
            }
        }

        static List<MonoBehaviour> Running()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        static bool Runs(MonoBehaviour script)
        {
            return script.enabled && !script.destroyed && script.gameObject.activeInHierarchy;
        }

        internal static void StartCoroutine(MonoBehaviour owner, string methodName)
        {
            MethodInfo method = Method(owner.GetType(), methodName, 0);
            if (method == null || method.ReturnType != typeof(IEnumerator))
            {
                Console.WriteLine("Coroutine '" + methodName + "' couldn't be started!");
                return;
            }
            Routine routine = new Routine { owner = owner, steps = (IEnumerator)method.Invoke(owner, null) };
            routines.Add(routine);
            Step(routine);
        }

        // Runs a coroutine to its next yield; WaitForSeconds resumes it after that much game time.
        static void Step(Routine routine)
        {
            bool more;
            try
            {
                more = routine.steps.MoveNext();
            }
            catch (Exception e)
            {
                Report(e, routine.owner);
                more = false;
            }
            if (!more)
            {
                routines.Remove(routine);
                return;
            }
            WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
            routine.resumeFrame = frame + Math.Max(1, (long)Math.Ceiling((wait == null ? 0 : wait.seconds) * 60 - 1e-3));
        }

        // Any two enabled box colliders on active objects that come to overlap send
        // OnTriggerEnter to every script on both objects.
        static void Touch()
        {
            // Unity sends OnTriggerEnter only when one of the two colliders is a trigger and a
            // Rigidbody takes part; here isTrigger is not checked, no Rigidbody is needed, and
            // only the first enabled BoxCollider of each object counts.
            List<BoxCollider> boxes = objects.Where(o => o.activeInHierarchy)
                .Select(o => o.components.OfType<BoxCollider>().FirstOrDefault(b => b.enabled && !b.destroyed))
                .Where(b => b != null).ToList();
            HashSet<(GameObject, GameObject)> now = new HashSet<(GameObject, GameObject)>();
            for (int i = 0; i < boxes.Count; i++)
            {
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    if (Overlap(boxes[i].transform, boxes[j].transform))
                    {
                        now.Add((boxes[i].gameObject, boxes[j].gameObject));
                    }
                }
            }
            foreach ((GameObject a, GameObject b) in now.Where(pair => !contacts.Contains(pair)).ToList())
            {
                Message(a, "OnTriggerEnter", boxes.First(box => box.gameObject == b));
                Message(b, "OnTriggerEnter", boxes.First(box => box.gameObject == a));
            }
            contacts = now;
        }

        static bool Overlap(Transform a, Transform b)
        {
            Vector3 pa = a.position, pb = b.position;
            // The box is the object's own scale around its position, with no rotation, z, parent
            // scale, collider size or centre, all of which Unity applies.
            return Math.Abs(pa.x - pb.x) < (Math.Abs(a.localScale.x) + Math.Abs(b.localScale.x)) / 2
                && Math.Abs(pa.y - pb.y) < (Math.Abs(a.localScale.y) + Math.Abs(b.localScale.y)) / 2;
        }

        internal static void Destroy(Object obj)
        {
            doomed.Add(obj);
        }

        static void EndOfFrame()
        {
            foreach (Object obj in doomed)
            {
                if (obj is GameObject gone)
                {
                    Remove(gone);
                }
                else if (obj is Component component)
                {
                    component.gameObject.components.Remove(component);
                    Gone(component);
                }
            }
            doomed.Clear();
            routines.RemoveAll(r => r.owner.destroyed);
            if (requested >= 0)
            {
                Load(requested);
            }
        }

        static void Remove(GameObject gone)
        {
            foreach (Transform child in gone.transform.children.ToList())
            {
                Remove(child.gameObject);
            }
            gone.destroyed = true;
            gone.components.ForEach(Gone);
            objects.Remove(gone);
        }

        // A destroyed script gets OnDestroy.
        static void Gone(Component component)
        {
            component.destroyed = true;
            if (component is MonoBehaviour script)
            {
                Send(script, "OnDestroy");
            }
        }

        // Calls a script's method by name, as the engine calls Start, Update and its messages; an
        // exception is logged and the game goes on.
        public static void Send(MonoBehaviour script, string methodName, params object[] args)
        {
            MethodInfo method = Method(script.GetType(), methodName, args.Length);
            if (method == null)
            {
                return;
            }
            try
            {
                method.Invoke(script, args);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException, script);
            }
        }

        static MethodInfo Method(Type type, string name, int parameters)
        {
            if (!methods.TryGetValue((type, name, parameters), out MethodInfo found))
            {
                for (Type t = type; t != null && found == null; t = t.BaseType)
                {
                    found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters);
                }
                methods[(type, name, parameters)] = found;
            }
            return found;
        }

        static void Report(Exception e, MonoBehaviour script)
        {
            Console.WriteLine(e.GetType().Name + ": " + e.Message + " (" + script.GetType().Name + ")");
        }

        // The host's names reach an object whether it is active or not; a new name makes one.
        public static GameObject Named(string name)
        {
            return objects.FirstOrDefault(o => o.name == name) ?? new GameObject(name);
        }

        // A press reaches only an object that already has an enabled collider.
        public static bool Pressable(GameObject target)
        {
            // Unity sends mouse messages to the front collider under the pointer; here the named
            // object gets them wherever the pointer is and whatever lies over it.
            return target.activeInHierarchy && target.components.OfType<Collider>().Any(c => c.enabled);
        }

        // Puts the pointer at a world point and sends a mouse message to the object's scripts.
        public static void Mouse(GameObject target, string message, Vector3 pointer)
        {
            Input.mousePosition = pointer;
            Message(target, message);
        }

        // Sends a message to every script on the object that is not destroyed.
        static void Message(GameObject target, string message, params object[] args)
        {
            foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>().ToList())
            {
                if (!script.destroyed)
                {
                    Send(script, message, args);
                }
            }
        }

        public static string Show(GameObject target)
        {
            Transform t = target.transform;
            string text = target.name + ": " + (target.activeInHierarchy ? "active" : "inactive") + ", tag " + target.tag
                + ", position " + t.position + ", scale " + t.localScale + ", angle " + Number(t.angle)
                + ", parent " + (t.parent == null ? "none" : t.parent.name);
            foreach (Component c in target.components)
            {
                text += "\n  " + c.GetType().Name + ": " + State(c);
            }
            return text;
        }

        static string State(Component c)
        {
            string state = c is Behaviour b ? (b.enabled ? "enabled" : "disabled") : "";
            switch (c)
            {
                case SpriteRenderer r:
                    return state + ", sprite " + (r.sprite == null ? "none" : r.sprite.name) + ", color " + r.color + ", order " + r.sortingOrder;
                case Collider box:
                    return state + (box.isTrigger ? ", trigger" : "");
                case AudioSource audio:
                    return state + (audio.isPlaying ? ", playing" : ", stopped");
                case Animator animator:
                    return state + ", controller " + (animator.runtimeAnimatorController == null ? "none" : animator.runtimeAnimatorController.name);
                case ParticleSystem particles:
                    return particles.playing ? "playing" : "stopped";
                case Text label:
                    return state + ", \"" + label.text + "\"";
                default:
                    return state;
            }
        }

        internal static string Number(float value)
        {
            return Math.Round(value, 2).ToString("0.##", CultureInfo.InvariantCulture);
        }
    }
}
