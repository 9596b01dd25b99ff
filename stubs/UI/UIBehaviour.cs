// Stand-in for Unity's UI module (UnityEngine.EventSystems.UIBehaviour): the engine is not rebuilt; plain classes that let the game's code run.
namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour
    {
        public virtual bool IsActive()
        {
            return isActiveAndEnabled;
        }
    }
}
