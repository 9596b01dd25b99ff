/*
 * Raises the owner's stats by this skill's bonuses. On use it runs the timed base behaviour, keeps
 * shooting allowed, then calls CallObject.
 */
using UnityEngine;
using System.Numerics;

public class CallSkill : ContinueSkill
{
    protected override void UseHandle()
    {
        base.UseHandle();
        m_CanShoot = true;
        CallObject();
    }

    public BigInteger attack { get { return BigIntegerUtils.Multiply(role.property.attack.bigValue, K("AttackAdd").value); } }
    /// <summary>
    /// Attack speed is divided rather than added to: a base of 1.0 with AttackSpeedAdd 0.25 gives
    /// 1.0 / 1.25 = 0.8.
    /// </summary>
    public float attackSpeed { get { return role.property.attackSpeed.value / (1 + K("AttackSpeedAdd").value); } }
    public float criticalChance { get { return role.property.criticalChance.value + K("CriticalChanceAdd").value; } }
    public float criticalDamage { get { return role.property.criticalDamage.value + K("CriticalDamageAdd").value; } }

    protected void CallObject()
    {
    }

    protected override void ContinueTimeOverHandle()
    {
        base.ContinueTimeOverHandle();
    }
}
