/*
 * Second healing tier: every body SE.recovery reaches also gets a defense buff, through the
 * onHitBody callback set after the base setup.
 */
using System.Collections.Generic;
using Assets.Scripts.Manager.Skill.Effector;

using static Extension;

public class Skill_C014002 : Skill_C014001
{
    public static new string Name
    {
        get
        {
            return L("Skill_C014002_Name");
        }
    }

    public override string valueTips
    {
        get
        {
            return L("Skill_C014002_Tip", base.valueTips, T(K("defense").value));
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
            list.Add("U014003");
            return list;
        }
    }

    // 属性处理
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // At level 1 this is 6. SE.defenseBuff.Init reads the value on the next line, so it must
        // be set before that call.
        K("defense").baseValue = level + 5;
        SE.defenseBuff.Init(K("time").value, K("defense").value);
        // Passes body.role, not the body itself, to the defense effector.
        SE.recovery.onHitBody = body =>
        {
            SE.defenseBuff.Use(body.role);
        };
    }
}
