/// <summary>
/// When the owner is hurt by a non-null attacking role and the "rate" check passes, adds a stun
/// buff to that role's main body. "rate" 0.2 and "time" 2 are fixed at every level.
/// </summary>
public class Skill_S4040103 : Skill
{
    public static string Name { get { return "荆棘羽毛"; } }
    public override string valueTips { get { return "受到伤害" + SP("rate") + "的概率使敌人眩晕" + S("time") + "秒"; } }
    protected override void PropertyHandle()
    {
        K("rate").baseValue = 0.2f;
        K("time").baseValue = 2f;
    }

    protected override void OnHurtSelf(HurtData data)
    {
        if (data.attackRole != null && K("rate").value.R())
        {
            // Lasts for the "time" value shown in the tooltip.
            Buff buff = new Buff(this, K("time").value);
            buff.SetStun();
            data.attackRole.mainBody.buffController.AddBuff(buff);
        }
    }
}
