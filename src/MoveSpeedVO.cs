using UnityEngine;

/// <summary>
/// Movement speed PropertyVO
/// </summary>
public class MoveSpeedVO : DecrementPropertyVO // MoveSpeed
{
    /// <summary>
    /// Get/set invariable
    /// </summary>
    public bool invariable;

    /// <summary>
    /// description
    /// </summary>
    public MoveSpeedVO() { }

    /// <summary>
    /// value
    /// </summary>
    public override float value
    {
        get {
            if(invariable)
            {
                // When the invariable flag is set, all modifiers are bypassed.
                return basics;
            }
            // If the product of the rates is below 1, speed rises above basics. For example, a
            // product of 0.8 gives basics × 1.2.
            float bs = (basics * (1 - (equipRate * buffRate * skillRate - 1)));
            // A result in the range from -500 up to 0 becomes 0.4, so the unit keeps crawling.
            // Anything below -500 stops it at 0.
            if (bs <= 0 && bs > -500)
            {
                bs = 0.4f;
            }
            if(bs < -500)
            {
                bs = 0;
            }
            return bs;
        }
    }
}
