// Stand-in for DOTween's DG.Tweening enums: the plug-in is not rebuilt; only the values the game uses.
namespace DG.Tweening
{
    public enum Ease
    {
        Linear,
        OutQuad,
        InCirc
    }

    public enum LoopType
    {
        Restart,
        Yoyo
    }

    public enum PathType
    {
        Linear,
        CatmullRom
    }

    public enum PathMode
    {
        Full3D
    }
}
