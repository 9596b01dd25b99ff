/// <summary>
/// Each OnAttackBefore run sets a charge count, and each fire-type hit on an enemy spends one
/// charge to add the "criticalChance" and "criticalDamage" values to the hurt data. Once the
/// charges reach zero, fire hits pass through unchanged. K_AttackBeforePR is set to 0.1.
/// </summary>
public class Skill_S4020000 : Skill
{
    public static string Name { get { return "爆裂炎珠"; } }
    public override string valueTips { get { return "火焰攻击造成伤害有概率使下" + K("count").value.T() + "次的火焰伤害必定暴击，并且暴击伤害提高" + K("criticalDamage").value.P(100).T(); } }
    protected override void PropertyHandle()
    {
        K(K_AttackBeforePR).baseValue = 0.1f;
        K("count").baseValue = 5;
        K("criticalChance").baseValue = 1;
        K("criticalDamage").baseValue = 5;
    }
    protected override void OnAttackBefore()
    {
        // Each trigger resets the charges to the count value, so unused charges do not stack up.
        count = (int)K("count").value;
    }

    /// <summary>
    /// Remaining charges; starting at 0 means no fire hit is boosted before the first trigger.
    /// </summary>
    int count = 0;
    protected override void OnHurtEnemy(HurtData data)
    {
        if (data.element.type == HurtType.FIRE && count > 0)
        {
            data.criticalChance += K("criticalChance").value;
            data.criticalDamage += K("criticalDamage").value;
            // With "count" 5, the sixth fire hit after a trigger gets no bonus.
            count--;

        }
    }
}
