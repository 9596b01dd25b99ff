/// <summary>
/// Dodge PropertyVO
/// </summary>
public class DodgeVO : DecrementPropertyVO // Dodge
{
    /// <summary>
    /// description
    /// </summary>
    public DodgeVO() { }

    /// <summary>
    /// value
    /// </summary>
    public override float value
    {
        get {
            // Dodge uses a 0.1 floor, so the remaining fraction is at least 0.1 and dodge never
            // exceeds 0.9 from the rates; flat bonuses are added on top, as in the parent.
            float er = equipRate < 0.1f && equipRate > 0 ? 0.1f : equipRate;
            float br = buffRate < 0.1f && buffRate > 0 ? 0.1f : buffRate;
            float sr = skillRate < 0.1f && skillRate > 0 ? 0.1f : skillRate;
            float bv = 1 - baseValue < 0.1f && 1 - baseValue > 0 ? 0.1f : 1 - baseValue;
            float pr = 1 - playerRate < 0.1f && 1 - playerRate > 0 ? 0.1f : 1 - playerRate;
            float bs = er * br * sr * bv * pr;
            if (bs < 0.1f)
                bs = 0.1f;
            return 1 - bs + equip + skill + buff;
        }
    }
}
