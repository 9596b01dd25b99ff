/*
 * Fire subclasses built around SE.boom, which is used when a monster dies from a skill outside
 * this family. Skill_C002001 points SE.boom's hit and point callbacks at its virtual BoomHit and
 * BoomUse, which are empty there. Subclasses override them to use SE.fireBlast on hit bodies or
 * SE.rect at the boom point. Each PropertyHandle sets K values first and then calls the matching
 * Init; derived classes call base, reassign keys and call Init again so the effect takes their
 * numbers. Two branches leave Skill_C002002: the Skill_C002103 to Skill_C002107 line adds
 * resistance reduction and SE.rect, and the Skill_C002003 line adds critical values.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
/// <summary>
/// 角色技能属性
/// </summary>
public class Skill_C002001 : Skill
{
    /// <summary>
    /// Position of the most recent monster whose death data names a skill outside this family.
    /// AddForce uses it as the origin for corpses of monsters this family kills.
    /// </summary>
    protected Vector3 cv;
    public static new string Name { get { return Extension.L("Skill_C002001_Name"); } }
    public override string valueTips { get { return Extension.L("Skill_C002001_Tip", SN(Extension.P(K(K_MonsterDeadPR).value, 100f)),SE.boom.tip); } }

    protected override List<string> unitStorehouse { get { List<string> list = new List<string>(); list.Add("U002001"); list.Add("U002002"); list.Add("U002003"); return list; } }
    protected override void PropertyHandle()
    {
        K(K_MonsterDeadPR).baseValue = 0.05f;
        K("boomRadius").baseValue = 3;
        // Level 5 gives boomAttack 0.45 with radius 3. criticalChance and criticalDamage are not
        // set in this class; they only get values from Skill_C002003 down.
        K("boomAttack").baseValue = (level * 0.02f + 0.35f);
    }
    protected override void UpdateEffector()
    {
        // Init reads the K values as they are at this moment. The callbacks are then pointed at
        // the virtual BoomHit and BoomUse, so subclass overrides receive SE.boom's events.
        SE.boom.Init(K("boomRadius").value, K("boomAttack").value, K("criticalChance").value, K("criticalDamage").value);
        SE.boom.onHitBodys = BoomHit;
        SE.boom.onUsePoint = BoomUse;
        SE.boom.effectObject = Effect.FireBoom1;
    }
    protected override void OnMonsterDead(HurtData data)
    {
        // The is-test also matches every subclass, so kills by any skill of this family take the
        // corpse branch and do not set off SE.boom here. Kills by other skills take the else
        // branch.
        if (data.skill is Skill_C002001)
        {
            if (data.dead)
            {
                if (!(data.sufferBody.role as Monster).isCorpse)
                {
                    AddForce(data.sufferBody.role);
                }
            }
        }
        else
        {
            // cv is written after Use and records this kill's position for later AddForce calls.
            SE.boom.Use(data.sufferBody.effectPoint);
            ShakeCamera.Shake(1.6f);
            cv=data.sufferBody.role.transform.position;
        }
    }
    protected virtual void AddForce(Role role)
    {
        CorpseManager.CreateCorpseFire(role as Monster,cv, new Vector2(1500f, 3000f));
    }

    protected virtual void BoomHit(List<Body> list)
    {

    }
    protected virtual void BoomUse(Vector2 vector2)
    {

    }
}

public class Skill_C002002 : Skill_C002001
{
    public static new string Name { get { return Extension.L("Skill_C002002_Name"); } }
    public override string valueTips { get { return Extension.L("Skill_C002002_Tip", base.valueTips,Extension.P(K("blastPr").value, 100f).T(),SE.fireBlast.tip); } }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("blastEffect").baseValue = (level * 0.04f + 0.1f);
        K("blastTime").baseValue = 3;
        K("blastPr").baseValue =  0.15f;
        K("blastAttack").baseValue =(0f);
        // blastAttack is 0 here, so at this stage SE.fireBlast is set up with a zero attack; level
        // 5 gives blastEffect 0.3.
        SE.fireBlast.Init(K("blastAttack").value, K("blastTime").value, K("blastEffect").value,0.5f);
    }

    protected override void BoomHit(List<Body> list)
    {
        foreach (var item in list)
        {
            // Each body from the boom gets its own R() test on blastPr (0.15), so one boom can use
            // SE.fireBlast on some targets and not on others.
            if (K("blastPr").value.R())
            {
                SE.fireBlast.Use(item);
            }
        }
    }
}
public class Skill_C002103 : Skill_C002002
{
    public static new string Name { get { return Extension.L("Skill_C002103_Name"); } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // Reads as -(2*level) - 50: level 5 gives -60, applied to SE.fireBlast after the base
        // Init.
        K("reduceResistance").baseValue = -2*level-50;
        SE.fireBlast.SetResistance(K("reduceResistance").value);
    }
}
public class Skill_C002104 : Skill_C002103
{
    public static new string Name { get { return Extension.L("Skill_C002104_Name"); } }
    /// <summary>
    /// The 20% shown here is the fire-field chance BoomUse rolls.
    /// </summary>
    public override string valueTips { get { return Extension.L("Skill_C002104_Tip", base.valueTips,Extension.P(0.2f, 100f).T(),SE.rect.tip); } }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // Level 2 gives rectattack 1.0 for a 10 by 10 area lasting 5 with interval 0.5. Init takes
        // these in the order width, height, continueTime, interval, attack.
        K("rectattack").baseValue = level*0.2f+0.6f;
        K("rectwidth").baseValue = 10;
        K("rectheight").baseValue = 10;
        K("rectinterval").baseValue = 0.5f;
        K("rectcontinueTime").baseValue = 5;
        SE.rect.Init(K("rectwidth").value, K("rectheight").value, K("rectcontinueTime").value,K("rectinterval").value, K("rectattack").value);
        SE.rect.effectObject = Effect.FireSea;
    }

    protected override void BoomUse(Vector2 vector2)
    {
        // This 0.2f literal must stay equal to the one in valueTips. It does not come from any K
        // value, so subclasses cannot change it through PropertyHandle.
        if(0.2f.R())
        SE.rect.Use(vector2);
    }
}
public class Skill_C002105 : Skill_C002104
{
    public static new string Name { get { return Extension.L("Skill_C002105_Name"); } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // Base already called SE.rect.Init with the earlier numbers, so Init is called again
        // below. Level 2 gives 1.1, and continueTime rises to 5.5.
        K("rectattack").baseValue = level * 0.25f + 0.6f;
        K("rectwidth").baseValue = 10;
        K("rectheight").baseValue = 10;
        K("rectinterval").baseValue = 0.5f;
        K("rectcontinueTime").baseValue = 5.5f;
        SE.rect.Init(K("rectwidth").value, K("rectheight").value, K("rectcontinueTime").value, K("rectinterval").value, K("rectattack").value);
        SE.rect.effectObject = Effect.FireSea;
    }
}
public class Skill_C002106 : Skill_C002105
{
    public static new string Name { get { return Extension.L("Skill_C002106_Name"); } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // Level 2 gives 1.4 with an 11 by 11 area lasting 6.
        K("rectattack").baseValue = level * 0.3f + 0.8f;
        K("rectwidth").baseValue = 11;
        K("rectheight").baseValue = 11;
        K("rectinterval").baseValue = 0.5f;
        K("rectcontinueTime").baseValue = 6f;
        SE.rect.Init(K("rectwidth").value, K("rectheight").value, K("rectcontinueTime").value, K("rectinterval").value, K("rectattack").value);
        SE.rect.effectObject = Effect.FireSea;
    }
}
public class Skill_C002107 : Skill_C002106
{
    public static new string Name { get { return Extension.L("Skill_C002107_Name"); } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // Level 2 gives 1.7 with a 12 by 12 area lasting 6.5.
        K("rectattack").baseValue = level * 0.35f +1;
        K("rectwidth").baseValue = 12;
        K("rectheight").baseValue = 12;
        K("rectinterval").baseValue = 0.5f;
        K("rectcontinueTime").baseValue = 6.5f;
        SE.rect.Init(K("rectwidth").value, K("rectheight").value, K("rectcontinueTime").value, K("rectinterval").value, K("rectattack").value);
        SE.rect.effectObject = Effect.FireSea;
    }
}
public class Skill_C002003 : Skill_C002002
{
    public static new string Name { get { return Extension.L("Skill_C002003_Name"); } }

    protected override List<string> unitStorehouse { get { List<string> list = new List<string>(); list.Add("U002001"); list.Add("U002002"); list.Add("U002003"); list.Add("U002004"); list.Add("U002005"); list.Add("U002006"); list.Add("U002007"); return list; } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // These reach SE.boom through the inherited UpdateEffector, which reads them when it calls
        // Init. Level 5 gives criticalDamage 0.55.
        K("criticalChance").baseValue = 0.12f;
        K("criticalDamage").baseValue = (level * 0.05f + 0.3f);
    }
}
public class Skill_C002005 : Skill_C002003
{
    public static new string Name { get { return Extension.L("Skill_C002005_Name"); } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("blastEffect").baseValue = (level * 0.04f + 0.5f);
        K("blastTime").baseValue = 3;
        // Level 5 gives blastEffect 0.7 and blastAttack 0.35. blastPr stays 0.15 from
        // Skill_C002002, and both critical values are zeroed again.
        K("blastAttack").baseValue =(level*0.04f+0.15f);
        K("criticalChance").baseValue = 0f;
        K("criticalDamage").baseValue =0f;
        SE.fireBlast.Init(K("blastAttack").value, K("blastTime").value, K("blastEffect").value, 0.5f);
    }
}
public class Skill_C002015 : Skill_C002003
{
    public static new string Name { get { return Extension.L("Skill_C002015_Name"); } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("blastEffect").baseValue = (level * 0.05f + 0.5f);
        K("blastTime").baseValue = 3;
        // Level 5 gives blastEffect 0.75 and blastAttack 0.4, with fixed critical values 0.2 and
        // 0.5.
        K("blastAttack").baseValue = (level * 0.05f + 0.15f);
        K("criticalChance").baseValue = 0.2f;
        K("criticalDamage").baseValue = 0.5f;
        SE.fireBlast.Init(K("blastAttack").value, K("blastTime").value, K("blastEffect").value, 0.5f);
    }
}
public class Skill_C002004 : Skill_C002003
{
    public static new string Name { get { return Extension.L("Skill_C002004_Name"); } }
    public override string valueTips { get { return Extension.L("Skill_C002004_Tip",base.valueTips,(K("defense").value).T(),(K("timedefense").value).T()); } }

    protected override List<string> unitStorehouse { get { List<string> list = new List<string>(); list.Add("U002001"); list.Add("U002002"); list.Add("U002003"); list.Add("U002006"); list.Add("U002007"); list.Add("U002008"); return list; } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // Reads as -20 - level*10: level 3 gives -50, shown in valueTips together with
        // timedefense.
        K("defense").baseValue = -20-level*10;
        K("timedefense").baseValue = 5;
        K("blastEffect").baseValue = (level * 0.04f + 0.1f);
        K("blastTime").baseValue = 3;
        K("blastPr").baseValue = 0.15f;
        K("blastAttack").baseValue = (0f);
        SE.fireBlast.Init(K("blastAttack").value, K("blastTime").value, K("blastEffect").value, 0.5f);
        K("criticalChance").baseValue = 0.12f;
        K("criticalDamage").baseValue = (level * 0.05f + 0.3f);
        // Unlike its parents, this class also calls SE.boom.Init in PropertyHandle, so SE.boom is
        // rebuilt with these critical values here as well as in UpdateEffector.
        SE.boom.Init(K("boomRadius").value, K("boomAttack").value, K("criticalChance").value, K("criticalDamage").value);
    }
}
public class Skill_C002014 : Skill_C002004
{
    public static new string Name { get { return Extension.L("Skill_C002014_Name"); } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // Level 3 gives defense -68 and criticalDamage 0.48. blastPr rises to 0.25, so each body
        // hit by the boom passes its SE.fireBlast test more often.
        K("defense").baseValue = -20 - level * 16;
        K("timedefense").baseValue = 5;
        K("blastEffect").baseValue = (level * 0.05f + 0.1f);
        K("blastTime").baseValue = 3;
        K("blastPr").baseValue = 0.25f;
        K("blastAttack").baseValue = (0f);
        SE.fireBlast.Init(K("blastAttack").value, K("blastTime").value, K("blastEffect").value, 0.5f);
        K("criticalChance").baseValue = 0.15f;
        K("criticalDamage").baseValue = (level * 0.06f + 0.3f);
        SE.boom.Init(K("boomRadius").value, K("boomAttack").value, K("criticalChance").value, K("criticalDamage").value);
    }
}
