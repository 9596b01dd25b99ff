using System.Numerics;
using UnityEngine;

/// <summary>
/// attack PropertyVO
/// </summary>
public class AttackVO : PropertyVO
{
    /// <summary>
    /// description
    /// </summary>
    public AttackVO() : base(0) { }

    /// <summary>
    /// value
    /// </summary>
    public override BigInteger bigValue
    {
        // The rates are summed and applied to bigBasics through M, then the flat big bonuses are
        // added. The result is scaled by Constant.testPlayerAttack.
        get { return ((bigBasics.M(1 + buffRate + skillRate + playerRate + equipRate)) + bigEquip + bigBuff + bigSkill) * Constant.testPlayerAttack; }
    }
}
