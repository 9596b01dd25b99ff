// Stand-in for Unity's UI module (Graphic, MaskableGraphic): the engine is not rebuilt; nothing is drawn, the values are kept for the game to read.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Graphic : UIBehaviour
    {
        public virtual Color color { get; set; } = Color.white;

        // null means the default UI material, as in Unity.
        public virtual Material material { get; set; }

        // Nothing is drawn, so there is no cached material to refresh.
        public virtual void SetMaterialDirty()
        {
        }
    }

    public class MaskableGraphic : Graphic
    {
    }
}
