/*
 * Gives a shield worth a share of max hp after a stretch without damage. count rises by one on
 * each 1-second cycle, and any hit resets it. Once count reaches time, 3 by default, each tick
 * creates the shield under this skill's id or tops it up.
 */
using UnityEngine;

/// <summary>
/// 虚空护盾
/// </summary>
public class Skill_S4010001 : Skill
{
    private int count;

    public static string Name => "虚空护盾";

    public override string valueTips => $"{this.K("time").value.T()}秒内没有遭受伤害, 获得最大生命值{this.K("hp").value.P().T()}的护盾";

    protected override void PropertyHandle()
    {
        this.K("hp").baseValue = 0.3f;
        this.K("time").baseValue = 3;
        cycleTime = 1f;
        isCycleLoop = true;
    }

    protected override void OnHurtSelf(HurtData data)
    {
        count = 0;
    }

    protected override void CycleLoop()
    {
        count++;
        // Needs "time" quiet ticks of 1 second before shielding.
        if (count >= this.K("time").value)
        {
            ShieldData sd = role.mainBody.GetShieldData(id);
            if (sd == null)
            {
                sd = new ShieldData();
                sd.id = this.id;
                // With hpMax 1000 and hp 0.3 the shield is 300; later ticks call AddShield again
                // only while the stored shield is below 300.
                sd.shield = role.mainBody.hpMax.M(this.K("hp").value);
                role.mainBody.AddShield(sd);
            }
            else if (sd.shield < role.mainBody.hpMax.M(this.K("hp").value))
            {
                role.mainBody.AddShield(id, role.mainBody.hpMax.M(this.K("hp").value), float.MaxValue, true);
            }
        }
    }
}
