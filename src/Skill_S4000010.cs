/*
 * On a hit to a burning enemy, strips the Burning effect and adds a Frozen buff owned by this
 * skill, lasting time, which is 2 seconds by default.
 */
using UnityEngine;

/// <summary>
/// 清凉冰霜球
/// </summary>
public class Skill_S4000010 : Skill
{
    public static string Name => "清凉冰霜球";

    public override string valueTips => $"击中燃烧的怪物时移除燃烧效果使其冰冻{this.K("time").value.T()}秒";

    protected override void PropertyHandle()
    {
        this.K("time").baseValue = 2;
    }

    protected override void OnHurtEnemy(HurtData data)
    {
        // data.source is not checked, so hits from any source trigger this.
        if (Buff.HasBuffEffect(data.sufferBody.role, BuffEffectType.Burning))
        {
            data.sufferBody.buffController.RemoveEffectBuff(BuffEffectType.Burning);

            Buff bf = new Buff(this, K("time").value);
            bf.SetFrozen();
            data.sufferBody.buffController.AddBuff(bf);
        }
    }
}
