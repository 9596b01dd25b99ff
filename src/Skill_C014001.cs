/*
 * Automatic healing skill. Every cycleTime, CycleLoop checks the ally with the lowest health. When
 * that body's hpRatio is below 0.5, it calls Use, and UseHandle sends SE.recovery to the lowest
 * ally's main body. PropertyHandle sets autoUse, the cooldown, the loop timing and the recovery
 * effector.
 */
using System.Collections.Generic;

using static Extension;

public class Skill_C014001 : Skill
{
    public static new string Name
    {
        get
        {
            return L("Skill_C014001_Name");
        }
    }

    public override string valueTips
    {
        get
        {
            return L("Skill_C014001_Tip", Buff.E(BuffEffectType.Recovery), SE.recovery.tip, cooldownTip);
        }
    }

    // 单位仓库
    protected override List<string> unitStorehouse
    {
        get
        {
            var list = new List<string>();
            list.Add("U014000");
            list.Add("U014001");
            list.Add("U014002");
            return list;
        }
    }

    // 属性处理
    protected override void PropertyHandle()
    {
        autoUse = true;
        K(K_Cooldown).baseValue = 15f;
        K("time").baseValue = 4;
        K("attack").baseValue = level * 0.001f + 0.05f;
        SE.recovery.Init(K("attack").value, K("time").value, 0.5f);
        SE.recovery.effectObject = Effect.Recovery;
        cycleTime = 2;
        isCycleLoop = true;
    }

    // 循环体
    protected override void CycleLoop()
    {
        // GetMinimumHpAlly is asked again in UseHandle rather than passing this result on, so the
        // healed body is whoever is lowest when UseHandle runs.
        if (MissionManager.GetMinimumHpAlly(true).mainBody.hpRatio < 0.5f)
        {
            Use();
        }
    }

    // 释放处理
    protected override void UseHandle()
    {
        SE.recovery.Use(MissionManager.GetMinimumHpAlly(true).mainBody);
    }
}
