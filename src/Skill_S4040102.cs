/// <summary>
/// When the owner is hurt by a non-null attacking role and the "rate" check passes, adds a frozen
/// buff to that role's main body. The tooltip reads its values through SP and S rather than K.
/// </summary>
public class Skill_S4040102 : Skill
{
    public static string Name { get { return "冰霜羽毛"; } }
    public override string valueTips { get { return "受到伤害" + SP("rate") + "的概率使敌人冰冻" + S("time") + "秒"; } }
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
            buff.SetFrozen();
            data.attackRole.mainBody.buffController.AddBuff(buff);
        }
    }
}
