/*
 * When a frozen state is removed, splits count balls off the role's main body effect point, with
 * attack 1 + 0.2 per level and life 1.
 */
using UnityEngine;

/// <summary>
/// 破冰石
/// </summary>
public class Skill_S4000002 : Skill
{
    public static string Name => "破冰石";

    public override string valueTips => $"破冰时生成{this.K("count").value.T()}个小球，造成{this.K("attack").value.P().T()}伤害";

    protected override void PropertyHandle()
    {
        this.K("count").baseValue = 4;
        this.K("attack").baseValue = this.level * 0.2f + 1;
        this.K("life").baseValue = 1;
        // Count and life are cast to int, so fractional values are truncated.
        this.SE.split.Init((int)this.K("count").value, this.K("attack").value, 0, 0, (int)this.K("life").value);
    }
    protected override void OnRemoveBuffFrozen(BuffController bc)
    {
        SE.split.Use(bc.role.mainBody.effectPoint);
    }
}
