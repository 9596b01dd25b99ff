using UnityEngine;

namespace Assets.Scripts.Utils
{
    /// <summary>
    /// Debug write: the game's log line.
    /// </summary>
    public static class DW
    {
        public static void Log(string message)
        {
            Debug.Log(message);
        }
    }
}
