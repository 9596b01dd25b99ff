/*
 * When burning is applied to a frozen enemy, deals a share of its current hp, starts a recovery
 * effect on that same body, then removes Froze.
 */
using UnityEngine;
using System.Numerics;

/// <summary>
/// 燃冰石
/// </summary>
public class Skill_S4000001 : Skill
{
    public static string Name => "燃冰石";

    public override string valueTips => $"对冰冻的敌人附加燃烧时 造成当前生命值{this.K("hp").value.P().T()}伤害，缓慢恢复";

    protected override void PropertyHandle()
    {
        // Level 1 gives 0.25, and 0.6 is set as baseValueMax. The recovery's first setting is hp /
        // (time × 2), so 0.25 with a time of 5 gives 0.025.
        this.K("hp").baseValue = this.level * 0.1f + 0.15f;
        this.K("hp").baseValueMax = 0.6f;
        this.K("time").baseValue = 5;
    }

    protected override void OnUseBuffBurning(Buff buff)
    {
        if (Buff.HasBuffEffect(buff.sufferRole, BuffEffectType.Froze))
        {
            Hurt(buff.sufferBody, buff.sufferBody.hp.M(this.K("hp").value));
            SE.recovery.Init(this.K("hp").value / (K("time").value * 2), K("time").value, 0.5f);
            SE.recovery.Use(buff.sufferBody);
            buff.sufferRole.buffController.RemoveEffectBuff(BuffEffectType.Froze);
        }
    }

}
