using System.Collections;
using UnityEngine;

/// <summary>
/// Runs a method later from code that is not a MonoBehaviour (effectors, skills).
/// </summary>
public static class MethodExeTool
{
    /// <summary>
    /// Calls handler count times, delay seconds apart (the first call after delay).
    /// </summary>
    public static void Invoke(InvokeHandler.Handler handler, float delay, int count)
    {
        InvokeHandler host = new GameObject("MethodExeTool").AddComponent<InvokeHandler>();
        host.StartCoroutine(host.Run(handler, delay, count));
    }

    /// <summary>
    /// Host object of one Invoke; it removes itself after the last call.
    /// </summary>
    public class InvokeHandler : MonoBehaviour
    {
        public delegate void Handler();

        public IEnumerator Run(Handler handler, float delay, int count)
        {
            for (int i = 0; i < count; i++)
            {
                yield return new WaitForSeconds(delay);
                handler();
            }
            Destroy(gameObject);
        }
    }
}
