using System.Numerics;

/// <summary>
/// MaxHP PropertyVO
/// </summary>
public class MaxHPVO : PropertyVO
{
    /// <summary>
    /// description
    /// </summary>
    public MaxHPVO() : base(0) { }

    /// <summary>
    /// value
    /// </summary>
    public override BigInteger bigValue
    {
        // This uses the same sum as attack, then scales the whole total by modulus.
        get { return ((bigBasics.M(1 + buffRate + skillRate + playerRate + equipRate)) + bigEquip + bigBuff + bigSkill).M(modulus); }
    }
}
