/*
 * Heals the weakest ally. OnAttackBefore calls Use, and UseHandle finds the ally with the lowest
 * health and hands its main body to SE.healingSelf. PropertyHandle sets up that effector with the
 * attack value.
 */
using Assets.Scripts.Manager.Skill.Effector;
using System.Collections.Generic;

using static Extension;

public class Skill_C015001 : Skill
{
    public static new string Name
    {
        get
        {
            return L("Skill_C015001_Name");
        }
    }

    public override string valueTips
    {
        get
        {
            return L("Skill_C015001_Tip", T(P(K(K_AttackBeforePR).value)), SE.healingSelf.tip, cooldownTip);
        }
    }

    // 单位仓库
    protected override List<string> unitStorehouse
    {
        get
        {
            var list = new List<string>();
            list.Add("U015000");
            list.Add("U015001");
            list.Add("U015002");
            return list;
        }
    }

    // 属性处理
    protected override void PropertyHandle()
    {
        K(K_Cooldown).baseValue = 15f;
        K(K_AttackBeforePR).baseValue = 0.1f;
        // At level 1 this is 0.001 + 0.05 = 0.051. Init takes the value once, so each later tier
        // calls Init again after changing it.
        K("attack").baseValue = level * 0.001f + 0.05f;
        SE.healingSelf.Init(K("attack").value);
        SE.healingSelf.effectObject = Effect.Recovery3;
    }

    protected override void OnAttackBefore()
    {
        Use();
    }

    // 释放处理
    protected override void UseHandle()
    {
        // The list has exactly one body in it; with no pet alive there is nobody to heal.
        Role ally = MissionManager.GetMinimumHpAlly(false);
        if (ally != null) SE.healingSelf.Use(new List<Body>() { ally.mainBody });
    }
}
