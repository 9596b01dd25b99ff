/// <summary>
/// Equipment skill that, on each hit the role deals, raises that hit's critical chance by
/// K("criticalChance") when the target's hp ratio is at or above K("life").
/// </summary>
public class Skill_T5100 : EquipSkill
{
    public static string Name {
        get { return "隐秘一击"; }
    }

    public override string valueTips
    {
        get
        {
            return "对生命值为" + SN(K("life").value.P(100)) + "的目标暴击率提高" + SN(K("criticalChance").value.P(100));
        }
    }

    protected override void PropertyHandle()
    {
        index = 3;
        // With both base values at 1, the bonus applies only to targets at full hp and adds a
        // whole 1 to critical chance.
        K("life").baseValue = 1;
        K("criticalChance").baseValue = 1;
    }

    protected override void OnHurtEnemy(HurtData data)
    {
        if (data.sufferBody.hpRatio >= K("life").value)
        {
            data.criticalChance += K("criticalChance").value;
        }
    }
}
