/*
 * Every 2 seconds, adds a 1-second defense buff that drops by one step for each quarter of HP
 * ratio lost. PropertyHandle sets the base defense to 3000 + 300 × level and the step subDef to
 * 1000 + 100 × level, then turns the cycle loop on. CycleLoop checks fixed 0.75, 0.5 and 0.25
 * thresholds to pick the band.
 */
using static Extension;

public class Skill_L10016 : Skill
{
    public static new string Name { get { return "钢铁鸡毛"; } }
    public override string valueTips { get { return "获得" + T(K("defense").value) + "防御，每损失" + T(P(K("hpRate").value)) + "生命值则失去" + T(K("subDef").value) + "防御"; } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        K("defense").baseValue = 3000 + level * 300;
        K("hpRate").baseValue = 0.25f;
        K("subDef").baseValue = 1000 + level * 100;

        cycleTime = 2f;
        isCycleLoop = true;
    }
    protected override void CycleLoop()
    {
        Buff buff = new Buff(this, 1f);
        if (role.mainBody.hpRatio >= 0.75f)
        {
            buff.SetDefense(K("defense").value);
        }
        if (role.mainBody.hpRatio < 0.75f && role.mainBody.hpRatio >= 0.5f)
        {
            buff.SetDefense(K("defense").value - K("subDef").value * 1);
        }
        if (role.mainBody.hpRatio < 0.5f && role.mainBody.hpRatio >= 0.25f)
        {
            buff.SetDefense(K("defense").value - K("subDef").value * 2);
        }
        // With base values, this band gives 0 at every level, because 3000 + 300L − 3 × (1000 +
        // 100L) cancels out. At level 2 the others give 3600, 2400 and 1200.
        if (role.mainBody.hpRatio < 0.25f)
        {
            buff.SetDefense(K("defense").value - K("subDef").value * 3);
        }
        role.mainBody.buffController.AddBuff(buff);
    }
}
