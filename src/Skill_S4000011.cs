using UnityEngine;

/// <summary>
/// 恐怖面具
/// </summary>
public class Skill_S4000011 : Skill
{
    public static string Name => "恐怖面具";

    public override string valueTips => $"燃烧使怪物攻击{this.K("rate").value.P().T()}，持续{this.K("time").value.T()}秒";

    protected override void PropertyHandle()
    {
        this.K("rate").baseValue = -0.2f;
        this.K("time").baseValue = 5;
    }

    /// <summary>
    /// Every burn tick adds or renews one 5-second -20% attack debuff.
    /// </summary>
    protected override void OnBurnBuffHurt(Buff buff, int count)
    {
        Buff bf = new Buff(this, K("time").value);
        bf.id = this.uniqueID + "_" + this.id;
        bf.SetAttack(K("rate").value);

        buff.sufferRole.buffController.AddBuff(bf);
    }
}
