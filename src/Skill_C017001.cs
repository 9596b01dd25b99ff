/*
 * Automatic shield skill: each UseHandle goes over every ally GetAllSurvivalAlly returns and gives
 * each one an injury shield and a defense buff lasting K("time").
 */
using System.Collections.Generic;

using static Extension;

public class Skill_C017001 : Skill
{
    public static new string Name => L("Skill_C017001_Name");

    public override string valueTips => L("Skill_C017001_Tip", T(K(K_Cooldown).value),
        Buff.E(BuffEffectType.Shield), T(10), T(K("defence").value), T(K("time").value));

    // 单位仓库
    protected override List<string> unitStorehouse
    {
        get
        {
            var list = new List<string>();
            list.Add("U017000");
            list.Add("U017001");
            return list;
        }
    }

    // 属性处理
    protected override void PropertyHandle()
    {
        autoUse = true;
        K(K_Cooldown).baseValue = 10f;
        K("Shield").baseValue = 1f;
        // At level 1 this is 20.
        K("defence").baseValue = level + 19f;
        K("time").baseValue = 3;
    }

    // 释放处理
    protected override void UseHandle()
    {
        var bodies = MissionManager.GetAllSurvivalAlly(true);
        foreach (var item in bodies)
        {
            // The float value is cast to int, so 1f becomes a shield of 1 and any fraction would
            // be dropped.
            item.AddInjuryShield((int)K("Shield").value);
            var newBuff = new Buff(this, K("time").value);
            newBuff.SetDefense(K("defence").value);
            // The shield goes on the ally itself, while the buff goes through its role's
            // buffController.
            item.role.buffController.AddBuff(newBuff);
        }
    }
}
