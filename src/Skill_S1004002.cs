/*
 * Grants an attack buff sized by the body count. PropertyHandle turns on cycle looping with
 * cycleTime 2. CycleLoop adds a two-second buff worth bodyList.Count × 0.005 × level attack, but
 * only if the role holds no buff with this skill's id.
 */
using UnityEngine;

public class Skill_S1004002 : Skill
{
    static public string Name { get { return "灵魂宝珠"; } }
    public override string valueTips
    { get { return $"场上每有一个敌人，则增加{SN(Extension.P(K("Rate").value, 100f))}攻击"; } }

    protected override void PropertyHandle()
    {
        K("Rate").baseValue = 5f / 1000 * level;
        K("Time").baseValue = 2;
        cycleTime = 2;
        isCycleLoop = true;
    }

    protected override void CycleLoop()
    {
        if (!role.buffController.HasBuff(id))
        {
            // The id check allows one buff at a time. For example, 10 bodies at level 2 give 10 ×
            // 0.01 = 0.1.
            var b = new Buff(this, K("Time").value);
            b.id = id;
            b.SetProperty("attack", bodyList.Count * K("Rate").value, true);
            role.buffController.AddBuff(b);
        }
    }
}
