/*
 * Automatic attack buff. PropertyHandle sets autoUse and builds SE.attackBuff from time, attack
 * and the two critical values. UseHandle gives that buff to one ally picked at random from those
 * GetAllSurvivalAlly returns. Later tiers change the K values and call Init again.
 */
using System.Collections.Generic;

using static Extension;

public class Skill_C016001 : Skill
{

    public static new string Name
    {
        get
        {
            return L("Skill_C016001_Name");
        }
    }

    public override string valueTips
    {
        get
        {
            return L("Skill_C016001_Tip", SE.attackBuff.tip, cooldownTip);
        }
    }

    // 单位仓库
    protected override List<string> unitStorehouse
    {
        get
        {
            var list = new List<string>();
            list.Add("U016000");
            list.Add("U016001");
            list.Add("U016002");
            list.Add("U016003");
            list.Add("U016004");
            return list;
        }
    }

    // 属性处理
    protected override void PropertyHandle()
    {
        autoUse = true;
        K(K_Cooldown).baseValue = 8;
        K("time").baseValue = 4;
        K("attack").baseValue = level * 0.02f + 0.1f;
        K("criticalChance").baseValue = 0;
        K("criticalDamage").baseValue = 0;
        SE.attackBuff.Init(K("time").value, K("attack").value, K("criticalChance").value, K("criticalDamage").value);
    }

    // 释放处理
    protected override void UseHandle()
    {
        var list = MissionManager.GetAllSurvivalAlly(true);
        // With an empty list there is nobody to pick and indexing would throw, so nothing is used.
        if (list.Count > 0)
        {
            // 随机一个
            var target = list[UnityEngine.Random.Range(0, list.Count)];
            // Random.Range's int upper bound is exclusive, so the index runs from 0 to Count - 1;
            // the buff goes to the target's role.
            SE.attackBuff.Use(target.role);
        }
    }
}
