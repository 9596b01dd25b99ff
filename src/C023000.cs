/*
 * Skills that, before an attack, fire a projectile whose collision listener opens SE.circle at
 * that spot and then kills the projectile object. The circle is configured from radius1,
 * continueTime1, interval1 and attack1. When it ends, EndCircleHit moves each caught body that
 * lacks Irresistible immunity to a random bottom position. It then gives the caster an attack buff
 * scaled by how many bodies were caught. Subclasses raise the circle values and rerun
 * SE.circle.Init, and Skill_C023002 also lowers the damage its holder takes.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 冰块技能
/// </summary>
public class Skill_C023000 : Skill
{
    public new static string Name
    {
        get
        {
            return L("Skill_C023000_Name");
        }
    }

    public override string valueTips
    {
        get
        {
            return L("Skill_C023000_Tip", SN(P(K(K_AttackBeforePR).value)), SE.circle.tip, T(P(K("attackBuff").value)), T(K("timeBuff").value));
        }
    }
    protected override List<string> unitStorehouse
    {
        get
        {
            List<string> result = new List<string>();
            result.Add("U023000");
            result.Add("U023001");
            result.Add("U023002");
            result.Add("U023003");
            result.Add("U023004");
            result.Add("U023005");
            result.Add("U023006");
            return result;
        }
    }

    protected override void PropertyHandle()
    {
        K(K_Cooldown).baseValue = 8;
        K(K_AttackBeforePR).baseValue = 0.02f;
        K("attack1").baseValue = level * 0.07f + 0.4f;
        K("radius1").baseValue = 10f;
        K("interval1").baseValue = 0.3f;
        K("continueTime1").baseValue = 3f;
        SE.circle.Init(K("radius1").value, K("continueTime1").value, K("interval1").value, K("attack1").value);
        // onHitBody goes to CircleHit, which is empty here; onEndBodys goes to EndCircleHit when
        // the circle ends.
        SE.circle.onHitBody = CircleHit;
        SE.circle.onEndBodys = EndCircleHit;
        SE.circle.effectObject = Effect.DarkCircle;
        SE.circle.Gravitation(0.1f);
        K("attackBuff").baseValue = 0.05f;
        K("timeBuff").baseValue = 4;
    }

    protected override void OnAttackBefore()
    {
        Use();
    }

    protected override void UseHandle()
    {
        // The circle opens at b's local position, and b is killed right after, so the listener
        // only ever opens one circle per collision.
        ProjectileFactory.CreateBall(BallType.SKILL2002, role, MissionManager.GetShootPoint(role)).onCollisionBody.AddListener((b, v) =>
        {
            SE.circle.Use(b.transform.localPosition);
            b.Kill();
        });
    }

    /// <summary>
    /// Empty hook for subclasses that want to react to each hit.
    /// </summary>
    protected virtual void CircleHit(Body body)
    {
    }

    protected virtual void EndCircleHit(List<Body> bodys)
    {
        foreach (var item in bodys)
        {
            // Only bodies without Irresistible immunity are moved, but every body in the list
            // still counts toward the buff.
            if(!item.role.HasImmune(RoleLimitType.Irresistible))
            MissionManager.Instance.currentScene.sceneController.RandomBottom(item.role.transform);
        }
        Buff buff = new Buff(this, K("timeBuff").value);
        // For example, three bodies with attackBuff 0.05 give 0.15. An empty list gives 0 but
        // still adds a buff lasting timeBuff.
        buff.SetAttack(K("attackBuff").value * bodys.Count);
        role.buffController.AddBuff(buff);

    }
}

/// <summary>
/// 冰块技能
/// </summary>
public class Skill_C023001 : Skill_C023000
{
    public new static string Name
    {
        get
        {
            return L("Skill_C023001_Name");
        }
    }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // Overwrites the parent's values and reruns Init; at level 5 attack1 is 0.25 + 0.5 = 0.75.
        K("attack1").baseValue = level * 0.05f + 0.5f;
        K("radius1").baseValue = 11f;
        K("interval1").baseValue = 0.3f;
        K("continueTime1").baseValue = 4f;
        SE.circle.Init(K("radius1").value, K("continueTime1").value, K("interval1").value, K("attack1").value);
    }
}

/// <summary>
/// 冰块技能
/// </summary>
public class Skill_C023002 : Skill_C023001
{
    public new static string Name
    {
        get
        {
            return L("Skill_C023002_Name");
        }
    }

    public override string valueTips
    {
        get
        {
            return L("Skill_C023002_Tip", base.valueTips, T(P(K("ms").value)));
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("attack1").baseValue = level * 0.06f + 0.6f;
        K("radius1").baseValue = 12f;
        K("interval1").baseValue = 0.3f;
        K("continueTime1").baseValue = 5f;
        SE.circle.Init(K("radius1").value, K("continueTime1").value, K("interval1").value, K("attack1").value);
        // Level 10 gives 0.001 + 0.010 = 0.011.
        K("ms").baseValue = level * 0.0001f + 0.010f;
    }

    protected override void OnHurtSelf(HurtData data)
    {
        // Runs on every hit the holder takes, lowering data.attack by data.attack.M(ms) before the
        // hit is applied.
        data.attack -= data.attack.M(K("ms").value);
    }
}
