using BigInt = System.Numerics.BigInteger;

/// <summary>
/// Raises the role's critical chance once at setup through SetRoleProperty. On a critical hit that
/// passes the K("Pr") check, it gives the role's main body a buff lasting K("ContinueTime") that
/// raises attack speed and attack.
/// </summary>
public class Skill_P19207 : Skill
{
    public static string Name
    {
        get
        {
            return "乱舞";
        }
    }

    public override string valueTips
    {
        get
        {
            return $"暴击率增加{SN(K("criticalChance").value.P())}，" +
                $"产生暴击后有{SN(K("Pr").value.P())}的几率使自身" +
                $"攻击速度提升{SN(K("AttackSpeed").value.P())}，攻击力提升{SN(K("attack").value.P())}，持续{K("ContinueTime").value.T()}秒";
        }
    }

    protected override void PropertyHandle()
    {
        //身上buff持续时间
        K("ContinueTime").baseValue = 0.02f;
        // ContinueTime starts at 0.02 and baseValueMax keeps it at 6 or less.
        K("ContinueTime").baseValueMax = 6f;
        //攻速提升
        K("AttackSpeed").baseValue = 0.0015f;
        K("AttackSpeed").baseValueMax = 1f;
        //攻击力提升
        K("attack").baseValue = 0.001f;

        //永久暴击率
        if (K("AttackSpeed").baseValue == 1) K("criticalChance").baseValue = 0.0001f;
        else K("criticalChance").baseValue = 0.1f;
        // baseValueMax caps criticalChance at 0.4, and this ceiling is set before the value is
        // passed to SetRoleProperty below.
        K("criticalChance").baseValueMax = 0.4f;
        //触发几率
        K("Pr").baseValue = 0.1f;

        //永久增加暴击
        SetRoleProperty("criticalChance", K("criticalChance").value);
    }

    protected override void OnAttackHit(HurtData data)
    {
        if (data.crit && K("Pr").value.R())
        {
            Buff buff = new Buff(this, K("ContinueTime").value);
            // Both properties are set with the third argument true, unlike the two-argument
            // SetProperty calls in other skills.
            buff.SetProperty("attackSpeed", K("AttackSpeed").value, true);
            buff.SetProperty("attack", K("attack").value, true);
            role.mainBody.buffController.AddBuff(buff);
        }
    }
}
