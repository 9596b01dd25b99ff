/*
 * Skills that scan for enemies in a circle around the role and, when any are found, use the skill
 * to attach a TZC021001 component to each of them. TZC021001 makes the target invincible and moves
 * it to a point from RandomLower. When the move ends, it either repeats for the remaining count or
 * deals the attack damage and removes itself. Skill_C021002 and its subclasses also give the
 * component a boom effect that goes off at the body's effect point after every move. BoomHit then
 * puts a stun buff lasting "time" on each body the boom hits, and changes defense when that value
 * is nonzero. Each subclass calls base.PropertyHandle and reruns SE.boom.Init so the effect gets
 * the final values.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 八爪鱼主动技能
/// </summary>
public class Skill_C021001 : Skill
{
    public new static string Name
    {
        get
        {
            return L("Skill_C021001_Name");
        }
    }

    public override string valueTips
    {
        get
        {
            return L("Skill_C021001_Tip", new string[4] { SN(K("radius").value), SN(P(K("attack").value)), hurtElement.E, SN(K(K_Cooldown).value) });
        }
    }

    protected override List<string> unitStorehouse
    {
        get
        {
            List<string> result = new List<string>();
            result.Add("U021000");
            result.Add("U021001");
            result.Add("U021002");
            return result;
        }
    }

    /// <summary>
    /// Holds the latest scan. CycleLoop fills it right before calling Use, and DO walks it, so DO
    /// acts on the bodies found by that scan.
    /// </summary>
    protected Collider2D[] collidedObj;
    protected int count;
    protected bool isDo;

    protected override void PropertyHandle()
    {
        K("radius").baseValue = 8;
        K("attack").baseValue = 0.8f + level * 0.5f;
        K("count").baseValue = 1;
        K(K_Cooldown).baseValue = 10;
        this.count = (int)K("count").value;
        // These two settings drive the repeated CycleLoop scans.
        cycleTime = 0.2f;
        isCycleLoop = true;
    }

    protected override void CycleLoop()
    {
        // Collects colliders on the role.enemy layers within radius of the role's position; Use is
        // called only when at least one is found.
        collidedObj = Physics2D.OverlapCircleAll(role.transform.position, K("radius").value, role.enemy);
        if (collidedObj.Length != 0)
        {
            Use();
        }
    }

    protected override void UseHandle()
    {
        DO();
    }

    /// <summary>
    /// Virtual so that Skill_C021002 can repeat the same setup and also hand over the boom effect.
    /// </summary>
    protected virtual void DO()
    {
        foreach (Collider2D item in collidedObj)
        {
            Body body1 = item.GetComponent<Body>();
            // A new component is added on each use, so a body caught again while still moving gets
            // a second TZC021001.
            TZC021001 tZC = body1.role.gameObject.AddComponent<TZC021001>();
            tZC.skill = this;
            tZC.attack = this.K("attack").value;
            // The float value is truncated to an int; with count 1 the body moves once before
            // taking damage.
            tZC.count = (int)this.K("count").value;
            tZC.isDo = true;
            // Init comes last because it reads skill, count and boom, which must already be set.
            tZC.Init(body1);
        }
    }

}

/// <summary>
/// 八爪鱼主动技能
/// </summary>
public class Skill_C021002 : Skill_C021001
{
    public new static string Name
    {
        get
        {
            return L("Skill_C021002_Name");
        }
    }

    public override string valueTips
    {
        get
        {
            return L("Skill_C021002_Tip", new string[5] { SN(K("radius").value), SN(P(K("attack").value)), hurtElement.E, SN(K("time").value), SN(K(K_Cooldown).value) });
        }
    }
    protected override List<string> unitStorehouse
    {
        get
        {
            List<string> result = new List<string>();
            result.Add("U021000");
            result.Add("U021001");
            result.Add("U021002");
            result.Add("U021003");
            result.Add("U021004");
            result.Add("U021005");
            return result;
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("count").baseValue = 1;
        K("radius").baseValue = 9f;
        K("attack").baseValue = 0.8f + level * 0.5f;
        // Duration of the stun buff that BoomHit applies.
        K("time").baseValue = 4;

        K("boomRadius").baseValue = 5;
        K("boomAttack").baseValue = 0.8f + level * 0.5f;
        // With 0, BoomHit applies only the stun; Skill_C021003 and later set this negative.
        K("defense").baseValue = 0;

        cycleTime = 0.2f;
        isCycleLoop = true;
        // Runs with this class's radius and attack. Without onHitBodys being set, the boom would
        // not call BoomHit.
        SE.boom.Init(K("boomRadius").value, K("boomAttack").value, 0, 0);
        SE.boom.onHitBodys = BoomHit;
    }

    protected override void DO()
    {
        foreach (Collider2D item in collidedObj)
        {
            Body body1 = item.GetComponent<Body>();
            TZC021001 tZC = body1.role.gameObject.AddComponent<TZC021001>();
            tZC.skill = this;
            // Only this override sets boom, so Skill_C021001 targets move and take damage with no
            // explosion.
            tZC.boom = SE.boom;
            tZC.attack = this.K("attack").value;
            tZC.count = (int)this.K("count").value;
            tZC.isDo = true;
            tZC.Init(body1);
        }
    }

    /// <summary>
    /// Each hit body gets its own stun buff tagged uniqueID_id. Defense is set only when nonzero,
    /// so Skill_C021002 stuns and does nothing else.
    /// </summary>
    void BoomHit(List<Body> list)
    {
        foreach (var item in list)
        {
            Buff buff = new Buff(this, K("time").value);
            buff.id = uniqueID + "_" + id;
            buff.SetStun();
            if (K("defense").value != 0)
            {
                buff.SetDefense(K("defense").value);
            }
            item.buffController.AddBuff(buff);
        }
    }
}

/// <summary>
/// 八爪鱼主动技能
/// </summary>
public class Skill_C021003 : Skill_C021002
{
    public new static string Name
    {
        get
        {
            return L("Skill_C021003_Name");
        }
    }

    public override string valueTips
    {
        get
        {
            return L("Skill_C021003_Tip", new string[2] { base.valueTips, T(K("defense").value) });
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("radius").baseValue = 10f;
        // The subclasses change radius and boom radius after the parent's call, so the boom Init
        // runs again once the values are final.
        K("attack").baseValue = 0.8f + level * 1.5f;
        K("boomRadius").baseValue = 6;
        // Level 5 gives -15. Skill_C021004 uses -20 - 2 × level, and Skill_C021005 uses -30 - 3 ×
        // level. boomAttack stays as Skill_C021002 set it.
        K("defense").baseValue = -10 - level;
        SE.boom.Init(K("boomRadius").value, K("boomAttack").value, 0, 0);
    }
}

/// <summary>
/// 八爪鱼主动技能
/// </summary>
public class Skill_C021004 : Skill_C021003
{
    public new static string Name
    {
        get
        {
            return L("Skill_C021004_Name");
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // radius stays at 10 from Skill_C021003. At level 5 attack is 0.8 + 10 = 10.8.
        K("attack").baseValue = 0.8f + level * 2f;
        K("boomRadius").baseValue = 7;
        K("defense").baseValue = -20 - level * 2;
        SE.boom.Init(K("boomRadius").value, K("boomAttack").value, 0, 0);
    }
}

/// <summary>
/// 八爪鱼主动技能
/// </summary>
public class Skill_C021005 : Skill_C021003
{
    /// <summary>
    /// Extends Skill_C021003, not Skill_C021004, so its values build directly on Skill_C021003.
    /// </summary>
    public new static string Name
    {
        get
        {
            return L("Skill_C021005_Name");
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("radius").baseValue = 11f;
        K("attack").baseValue = 0.8f + level * 2.5f;
        K("boomRadius").baseValue = 8;
        K("defense").baseValue = -30 - level * 3;
        SE.boom.Init(K("boomRadius").value, K("boomAttack").value, 0, 0);
    }
}



/// <summary>
/// Per-target mover added by the skills above. The skill fills its fields, then Init starts a chain
/// of moves that ends in one damage call and the component's removal.
/// </summary>
public class TZC021001 : MonoBehaviour
{
    public Assets.Scripts.Manager.Skill.Effector.BoomSkillEffector boom;
    public bool isDo;
    public float attack;
    public Skill skill;
    public int count;
    public void Init(Body body)
    {
        // Bodies that are null, not on the skill's attack layer, or immune to Irresistible are
        // skipped; for them nothing happens and the component stays attached.
        if (body && skill.IsAttackLayer(body.gameObject)&&!body.role.HasImmune(RoleLimitType.Irresistible))
        {
            // Invincibility lasts for the move and is removed in the callback before the boom and
            // the damage.
            body.AddLimit(RoleLimitType.Invincibility);
            body.role.gameObject.AddComponent<MovePoint>().SetLocalPoint(MissionManager.Instance.currentScene.RandomLower(), 18f, m =>
            {
                // count drops before the check. With count 1 the first arrival leaves 0, so the
                // body takes damage and the component ends; with count 2 it moves once more.
                --count;
                m.mainBody.RemoveLimit(RoleLimitType.Invincibility, false);
                if (boom != null)
                {
                    boom.Use(body.effectPoint);
                }
                if (count > 0)
                {
                    Init(m.mainBody);
                }
                else
                {
                    isDo = false;
                    // The damage uses the attack value copied from the skill when DO ran.
                    skill.Hurt(m.mainBody, this.attack, 0f, 0f, null);
                    // Removes only this component, not the body's game object.
                    Destroy(this);
                }
            });
        }
    }
}
