/// <summary>
/// On each hit taken, if the mp ratio is at least the hit's share of max hp, the skill cancels the
/// hit's attack. It spends that share of max mp instead, reduced by K("r").
/// </summary>
public class Skill_T5121 : EquipSkill
{
    public static string Name {
        get { return "魔力护盾"; }
    }

    public override string valueTips
    {
        get
        {
            return "受到伤害有概率用魔法值替代等同于生命值百分比，百分比降低" + K("r").value.P().T();
        }
    }

    protected override void PropertyHandle()
    {
        index = 2;
        // Example: level 5 gives r = 0.05.
        K("r").baseValue = 0.01f * level;
    }

    protected override void OnHurtSelf(HurtData data)
    {
        // Triggers only when the mp ratio covers the hit's share of max hp.
        float r1 = role.mp / role.mpMax;
        float r2 = data.attack.Ratio(role.property.maxHP.bigValue);
        if (r1 >= r2)
        {
            // Example: a hit of 10% max hp at r 0.05 costs 0.1 * 0.95 = 9.5% of max mp.
            role.mpController.mp -= r2 * (1 - K("r").value) * role.mpMax;
            data.attack = 0;
        }
    }
}
