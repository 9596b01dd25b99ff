/*
 * Thunder skill that drops a rectangular area which lowers thunder resistance on every body it
 * hits. PropertyHandle fills the K values, UpdateEffector builds SE.rect from them and hooks
 * RectHit, and OnAttackBefore calls Use. UseHandle then places the rectangle at a random height.
 * RectHit is virtual so later tiers can add effects on top of the resistance buff.
 */
using System.Collections.Generic;

using UnityEngine;

using Assets.Scripts.Manager.Skill.Effector;

using static Extension;

public class Skill_C013001 : Skill
{
    public static new string Name
    {
        get
        {
            return L("Skill_C013001_Name");
        }
    }

    public override string valueTips
    {
        get
        {
            return L("Skill_C013001_Tip",
                SN(P(K(K_AttackBeforePR).value)),
                SE.rect.tip,
                T(K("thunderResistance").value),
                hurtElement.E,
                cooldownTip);
        }
    }

    // 单位仓库
    protected override List<string> unitStorehouse
    {
        get
        {
            var list = new List<string>();
            list.Add("U013000");
            list.Add("U013001");
            list.Add("U013002");
            list.Add("U013003");
            list.Add("U013004");
            list.Add("U013005");
            return list;
        }
    }

    // 属性处理
    protected override void PropertyHandle()
    {
        thunder = 1;
        K(K_AttackBeforePR).baseValue = 0.05f;
        K(K_Cooldown).baseValue = 20;
        K("attack").baseValue = level * 0.02f + 0.85f;
        K("thunderResistance").baseValue = -300;
        // 5 * 4.4 = 22 for both width and height; UpdateEffector hands these to SE.rect.Init.
        K("width").baseValue = 5 * 4.4f;
        K("height").baseValue = 5 * 4.4f;
        K("interval").baseValue = 0.5f;
        K("continueTime").baseValue = 5;
    }

    // 更新效应器或碰撞器
    protected override void UpdateEffector()
    {
        SE.rect.Init(K("width").value, K("height").value, K("continueTime").value, K("interval").value, K("attack").value);
        SE.rect.onHitBody = RectHit;
        SE.rect.effectObject = Effect.ThunderShock;
    }

    // 攻击前处理
    protected override void OnAttackBefore()
    {
        Use(); // 释放
    }

    // 释放处理
    protected override void UseHandle()
    {
        // Random.Range with int arguments excludes the upper bound, so the y offset is a whole
        // number from -400 to 399 while x stays 0.
        SE.rect.Use(new Vector2(0, Random.Range(-400, 400)));
    }

    protected virtual void RectHit(Body body)
    {
        var newBuff = new Buff(this, K("time").value);
        newBuff.SetThunderResistance(K("thunderResistance").value);
        body.buffController.AddBuff(newBuff);
    }
}
