// Stand-in for the LightningBolt asset's DigitalRuby.LightningBolt.LightningBoltScript: the asset is not rebuilt; it keeps the bolt's end points and draws nothing.
namespace DigitalRuby.LightningBolt
{
    public class LightningBoltScript : UnityEngine.MonoBehaviour
    {
        public UnityEngine.Vector3 StartPosition;
        public UnityEngine.Vector3 EndPosition;
    }
}
