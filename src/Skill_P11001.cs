/*
 * When damage is dealt to a target whose hp to hpMax ratio is at least Life, it adds attack.M of
 * AttackRate to the attack.
 */
using System.Numerics;

public class Skill_P11001 : Skill
{
    public static string Name => "伏击";

    public override string valueTips => "宠物对生命值高于" +
        SN(K("Life").value.P(100f)) +
        "的目标造成额外" +
        SN(K("AttackRate").value.P(100f)) + "的伤害";

    protected override void PropertyHandle()
    {
        // Level 2 gives Life 0.8 and AttackRate 0.9; at level 18 Life reaches 0, so every target
        // qualifies.
        K("Life").baseValue = 0.9f - level * 0.05f;
        K("AttackRate").baseValue = level * 0.4f + 0.1f;
    }

    protected override void OnHurtEnemy(HurtData data)
    {
        // The ratio test uses BigIntegerUtils because hp and hpMax are passed to it rather than
        // compared as floats.
        if (BigIntegerUtils.Ratio(data.sufferBody.hp, data.sufferBody.hpMax) >= K("Life").value)
        {
            data.attack += data.attack.M(K("AttackRate").value);
        }
    }
}
