/// <summary>
/// When the owner is hurt by a non-null attacking role and the "rate" check passes, adds a burning
/// buff to that role's main body. Its strength is AttackRate of "attack" (0.5), with 0.5f as the
/// second argument, and no id is assigned to it here.
/// </summary>
public class Skill_S4040101 : Skill
{
    public static string Name { get { return "火焰羽毛 "; } }
    public override string valueTips { get { return "受到伤害" + K("rate").value.P(100).T() + "的概率给敌人" + K("attack").value.P(100).T() + "伤害" + K("time").value.T() + "秒的燃烧"; } }
    protected override void PropertyHandle()
    {
        K("rate").baseValue = 0.2f;
        K("attack").baseValue = 0.5f;
        K("time").baseValue = 2f;
    }

    protected override void OnHurtSelf(HurtData data)
    {
        if (data.attackRole != null && K("rate").value.R())
        {
            // Lasts for the "time" value shown in the tooltip.
            Buff buff = new Buff(this, K("time").value);
            buff.SetBurning(AttackRate(K("attack").value), 0.5f);
            data.attackRole.mainBody.buffController.AddBuff(buff);
        }
    }
}
