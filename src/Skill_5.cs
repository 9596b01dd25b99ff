/*
 * Before an attack the skill calls Use, and UseHandle creates a ball; on the ball's collision with
 * a body, SE.circle is used at the ball's position and Kill(0) is called on the ball. SE.circle is
 * built in PropertyHandle, with onHitBody routed to the virtual CircleHit. Skill_C003002 overrides
 * CircleHit to use SE.thunderBlast, and Skill_C003100 leaves it empty and calls Gravitation(0.1f).
 * Derived classes call base, reassign K values and call SE.circle.Init again so the circle carries
 * their numbers.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
/// <summary>
/// 角色技能属性
/// </summary>
public class Skill_C003001 : Skill
{
    /// <summary>
    /// The ball type UseHandle passes to ProjectileFactory. It holds the default null until
    /// PropertyHandle assigns it.
    /// </summary>
    protected string ballType;
    public static new string Name { get { return Extension.L("Skill_C003001_Name"); } }
    public override string valueTips { get { return Extension.L("Skill_C003001_Tip", SN(Extension.P(K(K_AttackBeforePR).value, 100f)),SE.circle.tip,cooldownTip); } }

    protected override List<string> unitStorehouse { get { List<string> list = new List<string>(); list.Add("U003001"); list.Add("U003002"); list.Add("U003003"); return list; } }
    protected override void PropertyHandle()
    {
        K(K_Cooldown).baseValue = 12;
        K(K_AttackBeforePR).baseValue = 0.1f;
        // Level 5 gives attack1 0.25. Init takes radius, continueTime, interval and attack, in
        // that order.
        K("attack1").baseValue = (level * 0.02f + 0.15f);
        K("radius1").baseValue = 4;
        K("interval1").baseValue = 0.3f;
        K("continueTime1").baseValue = 3;
        SE.circle.Init(K("radius1").value, K("continueTime1").value, K("interval1").value, K("attack1").value);
        SE.circle.onHitBody = CircleHit;
        SE.circle.effectObject = Effect.ThunderCircle1;
        this.ballType = BallType.SKILL2002;
    }
    protected override void OnAttackBefore()
    {
        Use();
    }
    protected override void UseHandle()
    {
        // Each call adds the listener only to the newly created ball, so listeners do not pile up
        // on one ball. The circle is placed at the ball's localPosition when it touches a body,
        // and Kill(0) follows.
        ProjectileFactory.CreateBall(ballType, role, MissionManager.GetShootPoint(role)).onCollisionBody.AddListener((BaseBall ball, Body body) => { SE.circle.Use(ball.transform.localPosition); ball.Kill(0); });
    }
    protected virtual void CircleHit(Body body)
    {
        Debug.Log(1);
    }
}
public class Skill_C003002 : Skill_C003001
{
    public static new string Name { get { return Extension.L("Skill_C003002_Name"); } }
    public override string valueTips { get { return Extension.L("Skill_C003002_Tip", base.valueTips, Extension.P(K("blastPr").value, 100f).T(), SE.thunderBlast.tip); } }

    protected override List<string> unitStorehouse { get { List<string> list = new List<string>(); list.Add("U003001"); list.Add("U003002"); list.Add("U003003"); list.Add("U003004"); list.Add("U003005"); return list; } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // Base already called SE.circle.Init with the old attack1, so Init is repeated below;
        // level 5 gives 0.7.
        K("attack1").baseValue = (level * 0.1f + 0.2f);
        SE.circle.Init(K("radius1").value, K("continueTime1").value, K("interval1").value, K("attack1").value);
        K("blastTime").baseValue = 3;
        K("blastPr").baseValue = 0.15f;
        K("blastAttack").baseValue = (0f);
        SE.thunderBlast.Init(K("blastAttack").value, K("blastTime").value);
        SE.thunderBlast.SetResistance(K("reduceResistance").value);
    }
    protected override void CircleHit(Body body)
    {
        // blastPr is read on every circle hit, so Skill_C003003 can raise it to 0.2 without
        // another Init. Each hit body gets its own test.
        if(K("blastPr").value.R())
        SE.thunderBlast.Use(body);
    }
}
public class Skill_C003003 : Skill_C003002
{
    public static new string Name { get { return Extension.L("Skill_C003003_Name"); } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("attack1").baseValue = (level * 0.15f + 0.25f);
        // Only the upper bound of radius1 changes here; its baseValue stays the 4 set by
        // Skill_C003001.
        K("radius1").baseValueMax = 12;
        K("interval1").baseValue = 0.3f;
        K("continueTime1").baseValue = 3;
        SE.circle.Init(K("radius1").value, K("continueTime1").value, K("interval1").value, K("attack1").value);
        K("blastPr").baseValue = 0.2f;
    }
}
public class Skill_C003100 : Skill_C003001
{
    public static new string Name { get { return Extension.L("Skill_C003100_Name"); } }
    public override string valueTips { get { return Extension.L("Skill_C003100_Tip", base.valueTips); } }

    protected override List<string> unitStorehouse { get { List<string> list = new List<string>(); list.Add("U003001"); list.Add("U003002"); list.Add("U003003"); list.Add("U003100"); list.Add("U003101"); return list; } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // Replaces the cooldown of 12 from base.PropertyHandle. Level 4 gives attack1 0.43 over a
        // radius of 12.
        K(K_Cooldown).baseValue = 15;
        K("attack1").baseValue = (level * 0.02f + 0.35f);
        K("radius1").baseValue = 12;
        K("interval1").baseValue = 0.4f;
        K("continueTime1").baseValue = 2f;
        SE.circle.Init(K("radius1").value, K("continueTime1").value, K("interval1").value,K("attack1").value);
        SE.circle.Gravitation(0.1f);
        SE.circle.effectObject = Effect.ThunderGravitation;
    }
    /// <summary>
    /// Empty override, so circle hits from this class and from Skill_C003101 skip the base
    /// Debug.Log and add nothing beyond SE.circle's own behaviour.
    /// </summary>
    protected override void CircleHit(Body body)
    {
    }
}

public class Skill_C003101 : Skill_C003100
{
    public static new string Name { get { return Extension.L("Skill_C003101_Name"); } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // Level 4 gives 0.55. Gravitation and the effect object are set again after the new Init.
        K("attack1").baseValue = (level * 0.025f + 0.45f);
        K("radius1").baseValue = 13;
        K("interval1").baseValue = 0.3f;
        K("continueTime1").baseValue = 2.5f;
        SE.circle.Init(K("radius1").value, K("continueTime1").value, K("interval1").value, K("attack1").value);
        SE.circle.Gravitation(0.1f);
        SE.circle.effectObject = Effect.ThunderGravitation;
    }
}
