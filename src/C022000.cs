/*
 * Opening skills that use themselves before an attack and then run a repeating loop. On each tick
 * the loop applies SE.repelBlast to every body in bodyList. UseHandle sets the tick count and
 * interval and creates an EarthBoom1 effect. Skill_C022002 keeps this flow and only raises the
 * stun time and blast attack, rerunning Init with them.
 */
using Assets.Scripts.Manager.Ally;
using System.Collections.Generic;
using System.Numerics;
using UnityEngine;

/// <summary>
/// 石斗开场技能
/// </summary>
public class Skill_C022001 : Skill
{
    public new static string Name
    {
        get
        {
            return L("Skill_022001_Name");
        }
    }

    public override string valueTips
    {
        get
        {
            // Passes its arguments directly rather than as an explicit array; cooldownTip supplies
            // the last slot.
            return L("Skill_022001_Tip", T(P(K("blastAttack").value)), hurtElement.E, T(K("count").value), Buff.E(BuffEffectType.Repel), cooldownTip);
        }
    }
    protected override List<string> unitStorehouse
    {
        get
        {
            List<string> result = new List<string>();
            result.Add("U022000");
            result.Add("U022001");
            result.Add("U022002");
            result.Add("U022003");
            result.Add("U022004");
            return result;
        }
    }

    protected override void PropertyHandle()
    {
        K("time").baseValue = 1f;
        K("count").baseValue = 15;
        K("Stuntime").baseValue = 3;
        K("blastAttack").baseValue = 0.4f + this.level * 0.05f;
        // Init runs after blastAttack and Stuntime are set so the blast uses them. The literal 15f
        // is passed as given.
        SE.repelBlast.Init(K("blastAttack").value, K("Stuntime").value, 15f);
        K(K_AttackBeforePR).baseValue = 0.01f;
        K(K_Cooldown).baseValue = 20;
    }

    protected override void OnAttackBefore()
    {
        Use();
    }

    protected override void UseHandle()
    {
        cycleTime = K("time").value;
        // With the base values, the loop runs 15 ticks one second apart.
        cycleCount = (int)K("count").value;
        isCycleLoop = true;
        CreateEffect(Effect.EarthBoom1, Vector2.zero);
    }

    protected override void CycleLoop()
    {
        // bodyList is read again on every tick, so bodies that enter or leave between ticks are
        // handled as they are at that moment.
        foreach (Body item in bodyList)
        {
            SE.repelBlast.Use(item);
        }
    }
}

/// <summary>
/// 石斗开场技能
/// </summary>
public class Skill_C022002 : Skill_C022001
{
    public new static string Name
    {
        get
        {
            return L("Skill_C022002_Name");
        }
    }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("Stuntime").baseValue = 4;
        K("blastAttack").baseValue = 0.5f + this.level * 0.3f;
        // Init runs again because the parent already ran it with its own values. At level 2
        // blastAttack is 0.5 + 0.6 = 1.1.
        SE.repelBlast.Init(K("blastAttack").value, K("Stuntime").value, 15f);
    }

}
