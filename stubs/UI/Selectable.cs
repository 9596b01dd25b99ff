// Stand-in for Unity's UI module (UnityEngine.UI.Selectable): the engine is not rebuilt; plain classes that let the game's code run.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Selectable : UIBehaviour
    {
        public bool interactable = true;

        public virtual bool IsInteractable()
        {
            return interactable;
        }
    }
}
