/// <summary>
/// Whether a talent node can be raised: None (already at max level), Condition (a preceding talent
/// is not learned), Count (no talent points left), Can.
/// </summary>
public enum TalentCondition
{
    None,
    Condition,
    Count,
    Can
}
