using UnityEngine;

/// <summary>
/// 火焰之心
/// </summary>
public class Skill_S4000009 : Skill
{
    public static string Name => "火焰之心";

    public override string valueTips => $"燃烧效果每次造成伤害，后续燃烧伤害提高{this.K("attack").value.P().T()}";

    protected override void PropertyHandle()
    {
        this.K("attack").baseValue = 0.2f;
    }
    /// <summary>
    /// Each tick raises burn attack by the configured attack rate.
    /// </summary>
    protected override void OnBurnBuffHurt(Buff buff, int count)
    {
        BurningBuffEffect e = buff.GetEffect(typeof(BurningBuffEffect)) as BurningBuffEffect;
        if (e != null) e.attack += e.attack.M(this.K("attack").value);

    }
}
