/// <summary>
/// When the owner is hurt, the attacking role is not null and the "rate" check passes, adds a palsy
/// buff to that role's main body. "rate" 0.2 and "time" 2 do not change with level.
/// </summary>
public class Skill_S4040100 : Skill
{
    public static string Name { get { return "电磁羽毛"; } }
    public override string valueTips { get { return "受到伤害" + K("rate").value.P(100).T() + "的概率麻痹目标" + K("time").value.T() + "秒"; } }
    protected override void PropertyHandle()
    {
        K("rate").baseValue = 0.2f;
        K("time").baseValue = 2f;
    }

    protected override void OnHurtSelf(HurtData data)
    {
        if (data.attackRole != null && K("rate").value.R())
        {
            // The buff lasts for the "time" value shown in the tooltip.
            Buff buff = new Buff(this, K("time").value);
            buff.SetPalsy();
            data.attackRole.mainBody.buffController.AddBuff(buff);
        }
    }
}
