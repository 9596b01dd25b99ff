// Stand-in for Unity's UnityEngine.EventSystems event data: the engine is not rebuilt; the host builds one to call a pointer handler.
namespace UnityEngine.EventSystems
{
    public class BaseEventData
    {
    }

    public class PointerEventData : BaseEventData
    {
    }
}
