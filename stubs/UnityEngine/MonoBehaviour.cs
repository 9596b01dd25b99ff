// Stand-in for the Unity engine (UnityEngine.MonoBehaviour): the engine is not rebuilt; this plain stand-in lets the game's code run.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        // Lifecycle state: Awake called, Start called, OnEnable called (and no OnDisable since).
        internal bool awoken, started, enabledCalled;

        // Calls the parameterless method methodName after time seconds of game time.
        public void Invoke(string methodName, float time) { EngineLoop.AddInvoke(this, methodName, time); }
        public void CancelInvoke() { EngineLoop.invokes.RemoveAll(i => i.target == this); }
        public void CancelInvoke(string methodName) { EngineLoop.invokes.RemoveAll(i => i.target == this && i.method == methodName); }

        // The routine runs at once up to its first yield, then from the engine loop.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            var c = new Coroutine(this, routine);
            EngineLoop.coroutines.Add(c);
            EngineLoop.Step(c);
            return c;
        }
        public void StopCoroutine(Coroutine routine)
        {
            if (routine == null) return;
            routine.done = true;
            EngineLoop.coroutines.Remove(routine);
        }
    }
}
