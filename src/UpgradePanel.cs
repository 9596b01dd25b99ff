/// <summary>
/// Upgrade shop panel. UIManager holds it, but nothing in the game opens it or uses its contents.
/// </summary>
public class UpgradePanel : BasePanel
{
}
