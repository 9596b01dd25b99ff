/*
 * When hit while hpRatio is below hp (0.75 by default), Use grants a shield of maxHp × hpMax for
 * time seconds under this skill's id. A 24-second cooldown is stored; hpMax 1000 gives a 400
 * shield for 6 seconds.
 */
using UnityEngine;

/// <summary>
/// 刚毅护盾
/// </summary>
public class Skill_S4010002 : Skill
{
    public static string Name => "刚毅护盾";

    public override string valueTips => $"如果在生命值低于{this.K("hp").value.P().T()}时受到伤害，则获得一层最大生命值{this.K("maxHp").value.P().T()}的护盾，持续{this.K("time").value.T()}秒，{cooldownTip}";

    protected override void PropertyHandle()
    {
        this.K(K_Cooldown).baseValue = 24;
        this.K("hp").baseValue = 0.75f;
        this.K("maxHp").baseValue = 0.4f;
        this.K("time").baseValue = 6;
    }
    protected override void OnInjuredSelf(HurtData data)
    {
        if (K("hp").value > role.mainBody.hpRatio) Use();
    }

    protected override void UseHandle()
    {
        role.mainBody.AddShield(id, role.mainBody.hpMax.M(this.K("maxHp").value), K("time").value, false);
    }
}
