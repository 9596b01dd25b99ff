/// <summary>
/// Adds critical chance and damage to the role once in PropertyHandle. On a critical hit that
/// passes the K("Pr") check, it also puts a timed buff on the role's main body that raises critical
/// damage by K("CriticalDamage") for K("ContinueTime") seconds.
/// </summary>
public class Skill_P19206 : Skill
{
    public static string Name
    {
        get
        {
            return "愤怒";
        }
    }

    public override string valueTips
    {
        get
        {
            return $"增加暴击率{SN(K("criticalChance").value.P())}增加暴击伤害{SN(K("criticalDamage").value.P())}，" +
                $"普通攻击产生暴击后有{SN(K("Pr").value.P())}的几率使自身暴击伤害提升{SN(K("CriticalDamage").value.P())}，持续{K("ContinueTime").value}秒";
        }
    }

    protected override void PropertyHandle()
    {
        //永久增加暴击
        SetRoleProperty("criticalChance", 0.05f);
        SetRoleProperty("criticalDamage", 0.3f);

        //身上buff持续时间
        K("ContinueTime").baseValue = 2 + level * 0.01f;
        K("ContinueTime").baseValueMax = 5;
        //暴击伤害提升
        K("CriticalDamage").baseValue = level * 0.01f + 0.1f;
        //触发几率
        K("Pr").baseValue = 0.1f;
    }

    protected override void OnAttackHit(HurtData data)
    {
        // data.crit is read as already decided, so only hits that landed as critical can start the
        // buff.
        if (data.crit && K("Pr").value.R())
        {
            Buff buff = new Buff(this, K("ContinueTime").value);
            buff.SetProperty("criticalDamage", K("CriticalDamage").value);
            role.mainBody.buffController.AddBuff(buff);
        }
    }
}
