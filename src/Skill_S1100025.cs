/*
 * Set bonus added by S1100021 that raises five role properties in proportion to level and shows
 * the resulting values in its tip.
 */
using UnityEngine;

public class Skill_S1100025 : Skill
{
    public static string Name => "暗杠！";

    public override string simpleTips => $"你集齐了暗杠，在场的人都得给你钱！";

    public override string valueTips => $"金币获取增加{SN(this.K("gainGold").value.P())}" +
        $"\n经验获取增加{SN(this.K("gainExp").value.P())}" +
        $"\n攻击力增加{SN(this.K("attack").value.P())}" +
        $"\n暴击率增加{SN(this.K("criticalChance").value.P())}" +
        $"\n暴击伤害增加{SN(this.K("criticalDamage").value.P())}";

    protected override void PropertyHandle()
    {
        // At level 2 this gives attack 0.6, gold and exp 1.0 each, crit chance 0.1 and crit damage
        // 4.
        this.SetRoleProperty("attack", this.level * 0.3f, true);
        this.SetRoleProperty("gainGold", this.level * 0.5f, false);
        this.SetRoleProperty("gainExp", this.level * 0.5f, false);
        this.SetRoleProperty("criticalChance", this.level * 0.05f, true);
        this.SetRoleProperty("criticalDamage", this.level * 2f, true);
    }
}
