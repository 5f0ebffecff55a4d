// Stand-in for Unity's player loop: the scene's objects, Awake/Main/Start, then each frame
// Update, coroutines, due Invokes and OnGUI, and OnDestroy when the program quits. Time is simulated.
// Not Unity's code and not Unity API: the host drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class WaitForEndOfFrame : YieldInstruction
    {
    }

    public class Coroutine : YieldInstruction
    {
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        internal int resume_frame;
        internal float resume_time;
        internal bool at_end_of_frame;
        internal Coroutine waiting_for;

        internal bool due(bool end_of_frame)
        {
            return !done && at_end_of_frame == end_of_frame && Engine.frame_count >= resume_frame
                && Time.time >= resume_time && (waiting_for == null || waiting_for.done);
        }

        // Runs to the next yield and notes when to go on.
        internal void step()
        {
            waiting_for = null;
            at_end_of_frame = false;
            while (stack.Count > 0)
            {
                IEnumerator top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Engine.report(e); stack.Clear(); break; }
                if (!more) { stack.Pop(); continue; }
                object y = top.Current;
                if (y is IEnumerator nested) { stack.Push(nested); continue; }
                resume_frame = Engine.frame_count + 1;
                if (y is Coroutine other) waiting_for = other;
                else if (y is WaitForSeconds wait) resume_time = Time.time + wait.seconds;
                else if (y is WaitForEndOfFrame) { at_end_of_frame = true; resume_frame = Engine.frame_count; }
                return;
            }
            done = true;
        }
    }

    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<(float time, MonoBehaviour target, string method)> invokes = new List<(float, MonoBehaviour, string)>();

        // Exceptions thrown by the scripts: Unity logs them and goes on; so does the stand-in.
        public static readonly List<Exception> errors = new List<Exception>();
        public static int frame_count;
        public static bool quit_requested;

        public static void reset()
        {
            objects.Clear();
            behaviours.Clear();
            coroutines.Clear();
            invokes.Clear();
            errors.Clear();
            frame_count = 0;
            quit_requested = false;
            Time.time = 0;
            GUI.reset();
        }

        public static void start()
        {
            foreach (MonoBehaviour b in behaviours.ToList())
            {
                send(b, "Awake");
                send(b, "Main");
            }
            // Start goes to every behaviour, enabled or not, unlike Unity, which calls Start only
            // once a script is enabled.
            foreach (MonoBehaviour b in behaviours.ToList())
                send(b, "Start");
        }

        public static void frame()
        {
            foreach (MonoBehaviour b in behaviours.ToList())
                if (b.enabled) send(b, "Update");
            run_coroutines(false);
            foreach (var due in invokes.Where(i => i.time <= Time.time).ToList())
            {
                invokes.Remove(due);
                send(due.target, due.method);
            }
            GUI.begin_frame();
            // OnGUI runs once a frame and also for disabled behaviours, unlike Unity, which calls
            // it only for enabled ones and several times a frame, once per GUI event.
            foreach (MonoBehaviour b in behaviours.ToList())
                send(b, "OnGUI");
            GUI.end_frame();
            run_coroutines(true);
            frame_count++;
            // Time moves by the fixed step each frame, so WaitForSeconds and Invoke count frames:
            // a WaitForSeconds(1) goes on after about 50 frames, unlike Unity, where the wait
            // follows game time however long the frames take.
            Time.time += Time.deltaTime;
        }

        public static void quit()
        {
            foreach (MonoBehaviour b in behaviours.ToList())
                send(b, "OnDestroy");
        }

        internal static Coroutine start_coroutine(IEnumerator routine)
        {
            var c = new Coroutine();
            c.stack.Push(routine);
            coroutines.Add(c);
            c.step();
            return c;
        }

        internal static void invoke(MonoBehaviour target, string method, float delay)
        {
            invokes.Add((Time.time + delay, target, method));
        }

        internal static void report(Exception e)
        {
            if (e is TargetInvocationException t && t.InnerException != null) e = t.InnerException;
            errors.Add(e);
            Console.WriteLine("Fehler: " + e);
        }

        private static void run_coroutines(bool end_of_frame)
        {
            foreach (Coroutine c in coroutines.ToList())
                if (c.due(end_of_frame)) c.step();
            coroutines.RemoveAll(c => c.done);
        }

        private static void send(MonoBehaviour b, string message)
        {
            MethodInfo m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (m == null) return;
            try { m.Invoke(b, null); }
            catch (Exception e) { report(e); }
        }
    }
}
