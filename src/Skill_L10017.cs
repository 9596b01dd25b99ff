/*
 * Every 2 seconds, adds a 1-second attack buff. The buff multiplies the step value by 1 to 5 as
 * the HP ratio falls through bands 0.2 wide. The step is 0.3 + 0.2 × level. hpRate is set to 0.2,
 * but CycleLoop uses fixed thresholds instead of reading it.
 */
using static Extension;

public class Skill_L10017 : Skill
{
    public static new string Name { get { return "钻石鸡爪"; } }
    public override string valueTips { get { return "每损失" + T(P(K("hpRate").value)) + "生命值增加" + T(P(K("attack").value)) + "攻击力"; } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        K("hpRate").baseValue = 0.2f;
        K("attack").baseValue = 0.3f + level * 0.2f;

        cycleTime = 2f;
        isCycleLoop = true;
    }
    protected override void CycleLoop()
    {
        Buff buff = new Buff(this, 1f);
        if (role.mainBody.hpRatio >= 0.8f)
        {
            buff.SetAttack(K("attack").value);
        }
        if (role.mainBody.hpRatio < 0.8f && role.mainBody.hpRatio >= 0.6f)
        {
            buff.SetAttack(K("attack").value * 2);
        }
        if (role.mainBody.hpRatio < 0.6f && role.mainBody.hpRatio >= 0.4f)
        {
            buff.SetAttack(K("attack").value * 3);
        }
        if (role.mainBody.hpRatio < 0.4f && role.mainBody.hpRatio >= 0.2f)
        {
            buff.SetAttack(K("attack").value * 4);
        }
        // At level 2 the base step is 0.7, so below a 0.2 HP ratio the buff gets 3.5, and at 0.8
        // or above it gets 0.7.
        if (role.mainBody.hpRatio < 0.2f)
        {
            buff.SetAttack(K("attack").value * 5);
        }
        role.mainBody.buffController.AddBuff(buff);
    }
}
