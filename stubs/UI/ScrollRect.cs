// Stand-in for Unity's UI module (UnityEngine.UI.ScrollRect): the engine is not rebuilt; there is no dragging, the settings are kept.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ScrollRect : UIBehaviour
    {
        public bool horizontal = true;
        public bool vertical = true;
    }
}
