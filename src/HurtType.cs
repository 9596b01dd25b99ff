/// <summary>
/// Damage element.
/// </summary>
public enum HurtType
{
    PHYSICAL,
    FIRE,
    ICE,
    THUNDER,
    DARK,
    LIGHT,
    NATURAL
}

public static class HurtTypeExtension
{
    /// <summary>
    /// Element colour (hex), as HurtElement.EC.
    /// </summary>
    public static string EC(this HurtType type)
    {
        return HurtElement.EC(type);
    }
}
