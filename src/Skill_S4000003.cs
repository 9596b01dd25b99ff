/*
 * Each time burning is applied, adds a separate 5-second buff that lowers the burning body's
 * defense by 100 per level, for example -300 at level 3.
 */
using UnityEngine;

/// <summary>
/// 熔岩指环
/// </summary>
public class Skill_S4000003 : Skill
{
    public static string Name => "熔岩指环";

    public override string valueTips => $"燃烧同时降低{this.K("def").value.T()}防御";

    protected override void PropertyHandle()
    {
        this.K("def").baseValue = -100 * level;
        this.K("time").baseValue = 5;
    }
    protected override void OnUseBuffBurning(Buff b)
    {
        Buff bf = new Buff(this, K("time").value);
        bf.SetDefense(K("def").value);
        b.sufferBody.buffController.AddBuff(bf);
    }
}
