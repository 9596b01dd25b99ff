/// <summary>
/// Attack speed PropertyVO
/// </summary>
public class AttackSpeedVO : PropertyVO // CD
{
    /// <summary>
    /// description
    /// </summary>
    public AttackSpeedVO() : base(0) { }

    /// <summary>
    /// value
    /// </summary>
    public override float value
    {
        get {
            // Each rate that is positive but below 0.001 is raised to 0.001. Zero, negative and
            // larger rates pass unchanged.
            float er = equipRate < 0.001f && equipRate > 0 ? 0.001f : equipRate;
            float br = buffRate < 0.001f && buffRate > 0 ? 0.001f : buffRate;
            float sr = skillRate < 0.001f && skillRate > 0 ? 0.001f : skillRate;
            float pr = playerRate < 0.001f && playerRate > 0 ? 0.001f : playerRate;
            // This equals basics divided by one plus the summed rates: basics 2 with rates summing
            // to 1 gives 2 / 2 = 1.
            return 1 / ((1 + er + br + sr + pr) / basics);
        }
    }
}
