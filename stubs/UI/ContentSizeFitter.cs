// Stand-in for Unity's UI module (UnityEngine.UI.ContentSizeFitter): the engine is not rebuilt; nothing is drawn or measured, so fitting has nothing to size.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ContentSizeFitter : UIBehaviour
    {
        public virtual void SetLayoutHorizontal()
        {
        }

        public virtual void SetLayoutVertical()
        {
        }
    }
}
