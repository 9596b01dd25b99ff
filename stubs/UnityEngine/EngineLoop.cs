// Stand-in for the Unity engine (its player loop): the engine is not rebuilt; this plain stand-in lets the game's code run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    // The frame loop the host drives: lifecycle messages, Invoke, coroutines and delayed Destroy.
    public static class EngineLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Collider2D> colliders = new List<Collider2D>();
        internal static readonly List<InvokeCall> invokes = new List<InvokeCall>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<(Type, string, Type), MethodInfo> methods = new Dictionary<(Type, string, Type), MethodInfo>();

        internal sealed class InvokeCall
        {
            public MonoBehaviour target;
            public string method;
            public float due;
        }

        // Raised each frame after LateUpdate (DOTween moves its tweens here).
        public static event Action Updating;

        // One frame: pending Starts, FixedUpdate steps (each followed by the physics step), Update, due Invokes and coroutines, LateUpdate,
        // the Updating event, then the Destroy calls that are due.
        public static void RunFrame(float deltaTime)
        {
            Time.frameCount++;
            Time.unscaledDeltaTime = deltaTime;
            Time.unscaledTime += deltaTime;
            float scaled = Mathf.Min(deltaTime, Time.maximumDeltaTime) * Time.timeScale;
            float frameTime = Time.time + scaled;
            Input.BeginFrame();

            Time.deltaTime = scaled;
            RunStarts();
            while (Time.fixedTime + Time.fixedDeltaTime <= frameTime)
            {
                Time.fixedTime += Time.fixedDeltaTime;
                Time.time = Time.fixedTime;
                Time.deltaTime = Time.fixedDeltaTime;
                foreach (MonoBehaviour m in behaviours.ToArray())
                    if (Runs(m)) Send(m, "FixedUpdate");
                Physics2D.Step(Time.fixedDeltaTime);
            }
            Time.time = frameTime;
            Time.deltaTime = scaled;

            foreach (MonoBehaviour m in behaviours.ToArray())
                if (Runs(m)) Send(m, "Update");
            RunInvokes();
            RunCoroutines();
            foreach (MonoBehaviour m in behaviours.ToArray())
                if (Runs(m)) Send(m, "LateUpdate");
            Updating?.Invoke();
            RunDestroys();
            Input.EndFrame();
        }

        static bool Runs(MonoBehaviour m)
        {
            return !m.destroyed && m.started && m.m_Enabled && m.go.activeInHierarchy;
        }

        static void RunStarts()
        {
            for (bool again = true; again;)
            {
                again = false;
                foreach (MonoBehaviour m in behaviours.ToArray())
                {
                    if (m.destroyed || m.started || !m.awoken || !m.m_Enabled || !m.go.activeInHierarchy) continue;
                    m.started = true;
                    again = true;
                    if (Send(m, "Start") is IEnumerator routine) m.StartCoroutine(routine);
                }
            }
        }

        // Awake on first activation, OnEnable/OnDisable when the behaviour starts or stops being enabled and
        // active in the hierarchy; deactivation stops its coroutines. Assets get no message.
        internal static void Refresh(MonoBehaviour m)
        {
            if (m.destroyed || m.go.isAsset) return;
            bool active = m.go.activeInHierarchy;
            if (active && !m.awoken)
            {
                m.awoken = true;
                Send(m, "Awake");
                if (m.destroyed) return;
                active = m.go.activeInHierarchy;
            }
            bool enabled = active && m.m_Enabled;
            if (enabled && !m.enabledCalled)
            {
                m.enabledCalled = true;
                Send(m, "OnEnable");
            }
            else if (!enabled && m.enabledCalled)
            {
                m.enabledCalled = false;
                Send(m, "OnDisable");
            }
            if (!active) coroutines.RemoveAll(c => c.owner == m && (c.done = true));
        }

        internal static void RefreshTree(GameObject root)
        {
            foreach (GameObject go in Tree(root))
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour m) Refresh(m);
        }

        // The object and its descendants, parents first.
        internal static List<GameObject> Tree(GameObject root)
        {
            var list = new List<GameObject> { root };
            for (int i = 0; i < list.Count; i++)
                foreach (Transform child in list[i].transform.children) list.Add(child.gameObject);
            return list;
        }

        // The most derived instance method of that name taking no parameter (or one of type arg).
        static MethodInfo Find(Type type, string name, Type arg)
        {
            if (methods.TryGetValue((type, name, arg), out MethodInfo found)) return found;
            Type[] parameters = arg == null ? Type.EmptyTypes : new[] { arg };
            for (Type t = type; t != null && found == null && t != typeof(MonoBehaviour); t = t.BaseType)
                found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, parameters, null);
            return methods[(type, name, arg)] = found;
        }

        // Calls a message if the behaviour has it; an exception is logged, as Unity does, and the loop goes on.
        internal static object Send(MonoBehaviour m, string name)
        {
            MethodInfo method = Find(m.GetType(), name, null);
            return method == null ? null : Call(m, method, null);
        }

        static object Call(MonoBehaviour m, MethodInfo method, object[] args)
        {
            try { return method.Invoke(m, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            return null;
        }

        // SendMessage on one object: every behaviour with the method (taking no parameter or the value) gets it.
        internal static bool Message(GameObject go, string name, object value)
        {
            bool received = false;
            foreach (Component c in go.components.ToArray())
            {
                if (!(c is MonoBehaviour m) || m.destroyed) continue;
                MethodInfo method = value == null ? null : Find(m.GetType(), name, value.GetType());
                if (method != null) Call(m, method, new[] { value });
                else if ((method = Find(m.GetType(), name, null)) != null) Call(m, method, null);
                received |= method != null;
            }
            return received;
        }

        // For the physics messages (OnTriggerEnter2D(Collider2D), OnCollisionEnter2D(Collision2D), ...): every
        // behaviour of the object, enabled or not, gets the message with the argument, or without it.
        internal static void SendPhysics(GameObject go, string name, object arg)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (!(c is MonoBehaviour m) || m.destroyed) continue;
                MethodInfo method = Find(m.GetType(), name, arg.GetType());
                if (method != null) Call(m, method, new[] { arg });
                else if ((method = Find(m.GetType(), name, null)) != null) Call(m, method, null);
            }
        }

        internal static void AddInvoke(MonoBehaviour m, string method, float time)
        {
            invokes.Add(new InvokeCall { target = m, method = method, due = Time.time + time });
        }

        static void RunInvokes()
        {
            foreach (InvokeCall call in invokes.ToArray())
            {
                if (call.target.destroyed) { invokes.Remove(call); continue; }
                if (call.due > Time.time || !invokes.Contains(call)) continue;
                invokes.Remove(call);
                MethodInfo method = Find(call.target.GetType(), call.method, null);
                if (method == null) Debug.LogError("Trying to Invoke method: " + call.target.GetType().Name + "." + call.method + " couldn't be called.");
                else Call(call.target, method, null);
            }
        }

        static void RunCoroutines()
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.done || c.owner.destroyed) { c.done = true; coroutines.Remove(c); continue; }
                if (c.steppedFrame == Time.frameCount || Time.time < c.waitUntil) continue;
                if (c.waitFor != null && !c.waitFor.done) continue;
                Step(c);
            }
            coroutines.RemoveAll(c => c.done);
        }

        // Runs the routine to its next yield: null (or anything else) waits a frame, WaitForSeconds waits game
        // time, an IEnumerator runs nested, a Coroutine is waited for.
        internal static void Step(Coroutine c)
        {
            c.steppedFrame = Time.frameCount;
            c.waitFor = null;
            while (!c.done)
            {
                if (c.stack.Count == 0) { c.done = true; break; }
                IEnumerator e = c.stack.Peek();
                bool more;
                try { more = e.MoveNext(); }
                catch (Exception ex) { Debug.LogException(ex); c.done = true; break; }
                if (!more) { c.stack.Pop(); continue; }
                object y = e.Current;
                if (y is IEnumerator nested) { c.stack.Push(nested); continue; }
                if (y is WaitForSeconds w) c.waitUntil = Time.time + w.seconds;
                else if (y is Coroutine other) c.waitFor = other;
                break;
            }
        }

        // Delay 0 means at the end of the current frame.
        internal static void QueueDestroy(Object obj, float t)
        {
            destroyQueue.Add(new KeyValuePair<Object, float>(obj, t > 0f ? Time.time + t : float.NegativeInfinity));
        }

        static void RunDestroys()
        {
            while (true)
            {
                var due = destroyQueue.FindAll(p => p.Value <= Time.time);
                if (due.Count == 0) break;
                destroyQueue.RemoveAll(p => p.Value <= Time.time);
                foreach (var p in due) DestroyNow(p.Key);
            }
        }

        // A GameObject takes its children and components with it: OnDisable (if enabled) then OnDestroy
        // (if awoken) on each behaviour; invokes and coroutines end.
        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                return;
            }
            if (obj is GameObject root)
            {
                List<GameObject> tree = Tree(root);
                foreach (GameObject go in tree)
                    foreach (Component c in go.components.ToArray())
                        if (c is MonoBehaviour m) Finish(m);
                foreach (GameObject go in tree)
                {
                    foreach (Component c in go.components) c.destroyed = true;
                    go.destroyed = true;
                    objects.Remove(go);
                }
                Transform parent = root.transform.m_Parent;
                if (parent != null) parent.children.Remove(root.transform);
                return;
            }
            if (obj is MonoBehaviour behaviour) Finish(behaviour);
            obj.destroyed = true;
            if (obj is Component component) component.go.components.Remove(component);
        }

        static void Finish(MonoBehaviour m)
        {
            if (m.destroyed) return;
            if (m.enabledCalled)
            {
                m.enabledCalled = false;
                Send(m, "OnDisable");
            }
            if (m.awoken) Send(m, "OnDestroy");
            m.destroyed = true;
            behaviours.Remove(m);
            invokes.RemoveAll(i => i.target == m);
            coroutines.RemoveAll(c => c.owner == m && (c.done = true));
        }
    }
}
