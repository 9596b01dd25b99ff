// Stand-in for Unity's UnityEngine.Events.UnityEventBase: the engine is not rebuilt; a plain listener list the game's events share.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public abstract class UnityEventBase
    {
        // Runtime listeners in the order they were added (the game has no persistent, inspector-set ones).
        readonly List<Delegate> calls = new List<Delegate>();

        protected void AddCall(Delegate call)
        {
            calls.Add(call);
        }

        // Method groups make a new delegate object each time, so delegates are matched with ==
        // (same method and target); every matching listener goes, as in Unity.
        protected void RemoveCall(Delegate call)
        {
            calls.RemoveAll(d => d == call);
        }

        // A snapshot: listeners added or removed while the event runs count from the next Invoke.
        protected Delegate[] Calls()
        {
            return calls.ToArray();
        }

        public void RemoveAllListeners()
        {
            calls.Clear();
        }
    }
}
