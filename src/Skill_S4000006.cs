using UnityEngine;

/// <summary>
/// 爆雷管
/// </summary>
public class Skill_S4000006 : Skill
{
    public static string Name => "爆雷管";

    public override string valueTips => $"闪电伤害击中燃烧状态造成爆炸，对范围{this.K("boomRadius").value.T()}造成{this.K("boomAttack").value.P().T()}伤害";

    /// <summary>
    /// Marks the skill as thunder; explosion radius is 2 with attack equal to level.
    /// </summary>
    protected override void PropertyHandle()
    {
        this.thunder = 1;
        this.K("boomRadius").baseValue = 2;
        this.K("boomAttack").baseValue = level * 1;
        this.SE.boom.Init(this.K("boomRadius").value, this.K("boomAttack").value, 0, 0);
        this.SE.boom.effectObject = Effect.FireBoom1;
    }

    /// <summary>
    /// Explodes when thunder damage hits a burning enemy; the explosion's own hits do not chain.
    /// </summary>
    protected override void OnHurtEnemy(HurtData data)
    {
        if (data.source != this && data.element.type == HurtType.THUNDER && Buff.HasBuffEffect(data.sufferBody.role, BuffEffectType.Burning))
        {
            SE.boom.Use(data.sufferBody.effectPoint);
        }
    }
}
