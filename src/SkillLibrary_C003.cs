/*
 * Tiered skill classes for several families: circle effects that stun or freeze, a chain that hits
 * several bodies, splitting balls, a timed split bombardment, an infinite ball with a shockwave,
 * and a map explosion. Most tiers subclass an earlier tier, and each PropertyHandle runs the
 * parent's setup first, then overwrites level-scaled keys and calls Init again on the SE members
 * it uses so they take the new numbers. A trigger override (OnAttackHit, OnBallDead,
 * OnAttackBefore or CycleLoop) stores any target it needs and calls Use(), or fires an effect
 * directly. UseHandle launches the effect. Effects report back through callbacks such as
 * onHitBody, onHitBodys and onEnd, which the virtual hit hooks turn into buffs or secondary blasts
 * gated by a key such as blastPr.
 */
using UnityEngine;
using System.Collections.Generic;

#region C003xx
//闪电之击
public class Skill_C003102 : Skill_C003100
{
    /// <summary>
    /// The static Name is hidden with new in every tier, so the localized name returned depends on
    /// the static type it is read through, not on the runtime instance.
    /// </summary>
    public new static string Name { get { return "Skill_C003102_Name".L(); } }
    public override string valueTips
    {
        get { return "Skill_C003102_Tip".L(base.valueTips, K("continueTime1").value.T(), Buff.E(BuffEffectType.Palsy)); }
    }
    /// <summary>
    /// Runs the parent setup first, then overwrites the keys and calls SE.circle.Init again; Init
    /// takes plain floats read at the moment of the call, so only a call made after the overwrites
    /// carries this tier's numbers. At level 5, attack1 becomes 5 × 0.03 + 0.55 = 0.70.
    /// </summary>
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("attack1").baseValue = level * 0.03f + 0.55f;
        K("radius1").baseValue = 14f;
        K("interval1").baseValue = 0.3f;
        K("continueTime1").baseValue = 3f;
        SE.circle.Init(K("radius1").value, K("continueTime1").value, K("interval1").value, K("attack1").value);
        SE.circle.Gravitation(0.1f);
        SE.circle.effectObject = Effect.ThunderGravitation;
    }
    /// <summary>
    /// Applies a Palsy buff lasting continueTime1 to the body passed in; Skill_C003103 and
    /// Skill_C003104 inherit this unchanged and only lengthen continueTime1, to 3.5 and 4.
    /// </summary>
    protected override void CircleHit(Body body)
    {
        //击晕
        Buff buff = new Buff(this, K("continueTime1").value);
        buff.SetPalsy();
        body.buffController.AddBuff(buff);
    }
}

//雷电之击
public class Skill_C003103 : Skill_C003102
{
    public new static string Name { get { return "Skill_C003103_Name".L(); } }
    protected override void PropertyHandle()
    {
        // Repeats the full key set and circle setup after the parent's, because the parent's Init
        // already ran with the smaller radius and attack; level 5 gives 5 × 0.035 + 0.55 = 0.725
        // attack on a radius of 15.
        base.PropertyHandle();
        K("attack1").baseValue = level * 0.035f + 0.55f;
        K("radius1").baseValue = 15f;
        K("interval1").baseValue = 0.3f;
        K("continueTime1").baseValue = 3.5f;
        SE.circle.Init(K("radius1").value, K("continueTime1").value, K("interval1").value, K("attack1").value);
        SE.circle.Gravitation(0.1f);
        SE.circle.effectObject = Effect.ThunderGravitation;
    }
}

//天雷之击
public class Skill_C003104 : Skill_C003103
{
    public new static string Name { get { return "Skill_C003104_Name".L(); } }
    protected override void PropertyHandle()
    {
        // Final tier of this line; level 5 gives 5 × 0.04 + 0.55 = 0.75 attack, with radius 16 and
        // continueTime1 of 4.
        base.PropertyHandle();
        K("attack1").baseValue = level * 0.04f + 0.55f;
        K("radius1").baseValue = 16f;
        K("interval1").baseValue = 0.3f;
        K("continueTime1").baseValue = 4f;
        SE.circle.Init(K("radius1").value, K("continueTime1").value, K("interval1").value, K("attack1").value);
        SE.circle.Gravitation(0.1f);
        SE.circle.effectObject = Effect.ThunderGravitation;
    }
}

#endregion

#region C1031xx
//寒冰之击
public class Skill_C103100 : Skill_C003001
{
    public new static string Name { get { return "Skill_C103100_Name".L(); } }
    public override string valueTips
    {
        get { return "Skill_C103100_Tip".L(base.valueTips, K("continueTime1").value.T(), Buff.E(BuffEffectType.Froze)); }
    }
    protected override List<string> unitStorehouse
    {
        // Builds a new list on every read, so changing a returned list does not affect later
        // reads.
        get
        {
            List<string> list = new List<string>();
            list.Add("U103100"); list.Add("U103101"); list.Add("U103102"); list.Add("U103103");
            return list;
        }
    }
    protected override void PropertyHandle()
    {
        // Besides the circle numbers, this tier sets a cooldown of 15 and assigns CircleHit to
        // onHitBody with plain assignment, which replaces any handler the parent's setup left
        // there instead of adding to it.
        base.PropertyHandle();
        K(K_Cooldown).baseValue = 15f;
        K("attack1").baseValue = level * 0.03f + 0.85f;
        K("radius1").baseValue = 13f;
        K("interval1").baseValue = 0.5f;
        K("continueTime1").baseValue = 3f;
        SE.circle.Init(K("radius1").value, K("continueTime1").value, K("interval1").value, K("attack1").value);
        SE.circle.effectObject = Effect.IceGravitation;
        SE.circle.onHitBody = CircleHit;
    }
    /// <summary>
    /// Applies a frozen buff for continueTime1 to each body the circle reports through onHitBody;
    /// the two tiers below keep this hook.
    /// </summary>
    protected override void CircleHit(Body body)
    {
        //冻结
        Buff buff = new Buff(this, K("continueTime1").value);
        buff.SetFrozen();
        body.buffController.AddBuff(buff);
    }
}

//雪原之击
public class Skill_C103101 : Skill_C103100
{
    public new static string Name { get { return "Skill_C103101_Name".L(); } }
    protected override void PropertyHandle()
    {
        // Derives straight from Skill_C103100, not from another tier, so it keeps interval1 of
        // 0.5, the cooldown and the hook; only attack, radius and duration change before the
        // circle is set up again. Level 2 gives 2 × 0.05 + 1.5 = 1.6 attack.
        base.PropertyHandle();
        K("attack1").baseValue = level * 0.05f + 1.5f;
        K("radius1").baseValue = 14f;
        K("continueTime1").baseValue = 4f;
        SE.circle.Init(K("radius1").value, K("continueTime1").value, K("interval1").value, K("attack1").value);
    }
}

//冰川之击
public class Skill_C103102 : Skill_C103100
{
    public new static string Name { get { return "Skill_C103102_Name".L(); } }
    protected override void PropertyHandle()
    {
        // Also derives from Skill_C103100 directly, so none of Skill_C103101's values pass
        // through; level 2 gives 2 × 0.08 + 2 = 2.16 attack, radius 15 and continueTime1 of 5.
        base.PropertyHandle();
        K("attack1").baseValue = level * 0.08f + 2f;
        K("radius1").baseValue = 15f;
        K("continueTime1").baseValue = 5f;
        SE.circle.Init(K("radius1").value, K("continueTime1").value, K("interval1").value, K("attack1").value);
    }
}
#endregion

#region C004 链电，变形
//链电
public class Skill_C004001 : Skill
{
    /// <summary>
    /// Holds the HurtData of the latest attack hit so that UseHandle, which takes no parameters,
    /// can reach the struck body.
    /// </summary>
    private HurtData data;
    public static string Name { get { return "Skill_C004001_Name".L(); } }
    public override string valueTips
    {
        get
        {
            return "Skill_C004001_Tip".L(SN(K(K_AttackHitPR).value.P()), SE.lightningChain.tip, cooldownTip);
        }
    }
    protected override List<string> unitStorehouse
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("U004000"); list.Add("U004001"); list.Add("U004002"); list.Add("U004003"); list.Add("U004006");
            return list;
        }
    }
    protected override void PropertyHandle()
    {
        // Calls no base PropertyHandle; it sets a cooldown of 6, an attack-hit key of 0.05 and the
        // chain numbers, then wires the callbacks. Level 3 gives attack1 = 3 × 0.05 + 0.45 = 0.60.
        thunder = 1;
        K(K_Cooldown).baseValue = 6f;
        K(K_AttackHitPR).baseValue = 0.05f;
        K("count1").baseValue = 5f;
        K("reduction1").baseValue = -0.3f;
        K("attack1").baseValue = level * 0.05f + 0.45f;
        // The count key is cast to int, so a fractional value is truncated before Init: 5.9 would
        // pass 5.
        SE.lightningChain.Init((int)K("count1").value, K("reduction1").value, K("attack1").value);
        // Unhooked first so each level refresh leaves one handler; the chain's other listeners
        // (S4000004) stay.
        SE.lightningChain.onHitBody -= LightningChainHit;
        SE.lightningChain.onHitBody += LightningChainHit;
        // onEnd is set by plain assignment, so it holds only LightningChainEnd, unlike onHitBody.
        SE.lightningChain.onEnd = LightningChainEnd;
        SE.lightningChain.effectObject = Effect.Lightning;
    }
    protected override void OnAttackHit(HurtData data)
    {
        // The hit is stored before Use() so UseHandle starts the chain from data.sufferBody; a
        // later hit overwrites the stored data.
        this.data = data;
        Use();
    }
    protected override void UseHandle()
    {
        //链电
        SE.lightningChain.Use(data.sufferBody);
    }
    /// <summary>
    /// Empty hooks for subclasses: LightningChainHit is the onHitBody handler and LightningChainEnd
    /// the onEnd handler wired in PropertyHandle.
    /// </summary>
    protected virtual void LightningChainHit(Body body, LightningChainEffect lce) { }
    protected virtual void LightningChainEnd() { }
}

//电磁场
public class Skill_C004002 : Skill_C004001
{
    public new static string Name { get { return "Skill_C004002_Name".L(); } }
    public override string valueTips
    {
        get { return "Skill_C004002_Tip".L(base.valueTips, K("blastPr").value.P().T(), SE.thunderBlast.tip); }
    }
    protected override void PropertyHandle()
    {
        // The parent has already run lightningChain.Init with 5 links; this tier runs it again
        // with 6 links and a reduction of -0.2, then prepares the thunderBlast that
        // LightningChainHit applies. Level 2 gives 2 × 0.03 + 0.45 = 0.51 attack.
        base.PropertyHandle();
        K("count1").baseValue = 6f;
        K("reduction1").baseValue = -0.2f;
        K("attack1").baseValue = level * 0.03f + 0.45f;
        SE.lightningChain.Init((int)K("count1").value, K("reduction1").value, K("attack1").value);
        //漏电
        K("blastTime").baseValue = 3f;
        K("blastPr").baseValue = 0.15f;
        K("blastAttack").baseValue = 0f;
        SE.thunderBlast.Init(K("blastAttack").value, K("blastTime").value);
        SE.thunderBlast.SetResistance(K("reduceResistance").value);
    }
    protected override void LightningChainHit(Body body, LightningChainEffect lce)
    {
        // Runs for each body the chain hits; when the test on blastPr (0.15 here) passes,
        // thunderBlast is used on that body.
        if (K("blastPr").value.R()) SE.thunderBlast.Use(body);
    }
}

//链电强化
public class Skill_C004003 : Skill_C004002
{
    public new static string Name { get { return "Skill_C004003_Name".L(); } }
    protected override void PropertyHandle()
    {
        // Only the chain numbers change; the blast setup and LightningChainHit come unchanged from
        // Skill_C004002. Level 4 gives 4 × 0.04 + 0.6 = 0.76 attack.
        base.PropertyHandle();
        K("count1").baseValue = 6f;
        K("reduction1").baseValue = -0.1f;
        K("attack1").baseValue = level * 0.04f + 0.6f;
        SE.lightningChain.Init((int)K("count1").value, K("reduction1").value, K("attack1").value);
    }
}

//链电强化：二
public class Skill_C004004 : Skill_C004003
{
    public new static string Name { get { return "Skill_C004004_Name".L(); } }
    protected override void PropertyHandle()
    {
        // Seven links with a reduction of 0.05; level 4 gives 4 × 0.05 + 0.7 = 0.90 attack.
        base.PropertyHandle();
        K("count1").baseValue = 7f;
        K("reduction1").baseValue = 0.05f;
        K("attack1").baseValue = level * 0.05f + 0.7f;
        SE.lightningChain.Init((int)K("count1").value, K("reduction1").value, K("attack1").value);
    }
}

//电荷
public class Skill_C004005 : Skill_C004004
{
    /// <summary>
    /// Counts chain hits recorded since UseHandle last zeroed it; LightningChainEnd turns the count
    /// into the size of a buff on role.
    /// </summary>
    private int amount;
    public new static string Name { get { return "Skill_C004005_Name".L(); } }
    public override string valueTips
    {
        get { return "Skill_C004005_Tip".L(base.valueTips, hurtElement.E, K("thunder").value.P().T(), K("thunderTime").value.T()); }
    }
    /// <summary>
    /// Adds U004004 and U004005 to the units listed by the earlier chain tiers.
    /// </summary>
    protected override List<string> unitStorehouse
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("U004000"); list.Add("U004001"); list.Add("U004002"); list.Add("U004003"); list.Add("U004004"); list.Add("U004005"); list.Add("U004006");
            return list;
        }
    }
    protected override void PropertyHandle()
    {
        // The thunder key is the per-hit multiplier and thunderTime the duration of the buff built
        // in LightningChainEnd.
        base.PropertyHandle();
        K("count1").baseValue = 8f;
        K("reduction1").baseValue = 0.05f;
        K("attack1").baseValue = level * 0.06f + 0.8f;
        K("thunder").baseValue = 0.01f;
        K("thunderTime").baseValue = 2f;
        SE.lightningChain.Init((int)K("count1").value, K("reduction1").value, K("attack1").value);
    }
    protected override void UseHandle()
    {
        // The counter is zeroed on each use, after the chain has been started by the base call, so
        // the buff at LightningChainEnd reflects only hits recorded after that point.
        base.UseHandle();
        amount = 0;
    }
    /// <summary>
    /// Overrides Skill_C004002's hook without calling base, so from this tier on a chain hit only
    /// increments the counter and no thunderBlast is tried, although the blast keys are still set
    /// up by the parent.
    /// </summary>
    protected override void LightningChainHit(Body body, LightningChainEffect lce)
    {
        amount++;
    }
    /// <summary>
    /// Adds a buff to role that raises thunderAttack by thunder × amount for thunderTime; 8
    /// recorded hits at thunder 0.01 give 0.08, and with no hits the buff is still added with 0.
    /// </summary>
    protected override void LightningChainEnd()
    {
        Buff buff = new Buff(this, K("thunderTime").value);
        buff.SetProperty("thunderAttack", K("thunder").value * amount, false);
        role.buffController.AddBuff(buff);
    }
}

//电荷强化
public class Skill_C004006 : Skill_C004005
{
    public new static string Name { get { return "Skill_C004006_Name".L(); } }
    protected override void PropertyHandle()
    {
        // This tier and the two after it all derive from Skill_C004005, so each keeps the counter
        // buff and differs only in chain numbers: 8, 9 and 10 links. Level 3 here gives 3 × 0.07 +
        // 0.9 = 1.11 attack.
        base.PropertyHandle();
        K("count1").baseValue = 8f;
        K("reduction1").baseValue = 0.1f;
        K("attack1").baseValue = level * 0.07f + 0.9f;
        SE.lightningChain.Init((int)K("count1").value, K("reduction1").value, K("attack1").value);
    }
}
//电荷强化：二
public class Skill_C004007 : Skill_C004005
{
    public new static string Name { get { return "Skill_C004007_Name".L(); } }
    protected override void PropertyHandle()
    {
        // Level 3 gives 3 × 0.08 + 1 = 1.24 attack with 9 links.
        base.PropertyHandle();
        K("count1").baseValue = 9f;
        K("reduction1").baseValue = 0.13f;
        K("attack1").baseValue = level * 0.08f + 1f;
        SE.lightningChain.Init((int)K("count1").value, K("reduction1").value, K("attack1").value);
    }
}

//充能
public class Skill_C004008 : Skill_C004005
{
    public new static string Name { get { return "Skill_C004008_Name".L(); } }
    protected override void PropertyHandle()
    {
        // Level 3 gives 3 × 0.09 + 1.1 = 1.37 attack with 10 links.
        base.PropertyHandle();
        K("count1").baseValue = 10f;
        K("reduction1").baseValue = 0.16f;
        K("attack1").baseValue = level * 0.09f + 1.1f;
        SE.lightningChain.Init((int)K("count1").value, K("reduction1").value, K("attack1").value);
    }
}
#endregion

#region C005 分裂
//分裂
public class Skill_C005001 : Skill
{
    public new static string Name { get { return "Skill_C005001_Name".L(); } }
    public override string valueTips
    {
        get
        {
            return "Skill_C005001_Tip".L(SN(K(K_AttackHitPR).value.P()), SN((object)K("count_m").value),
                      K("life_m").value.T(), SN(K(K_BallDeadPR).value.P()), SN((object)K("count_e").value),
                      K("life_e").value.T(), SN(K("attack_e").value.P()), hurtElement.E);
        }
    }
    protected override List<string> unitStorehouse
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("U005000"); list.Add("U005001"); list.Add("U005002"); list.Add("U005003"); list.Add("U005004"); list.Add("U005005");
            return list;
        }
    }
    protected override void PropertyHandle()
    {
        // Sets two parallel key groups: _m for splits on an attack hit and _e for splits when a
        // ball dies. Both share SE.split, so the effect is set up again from the right group just
        // before each Use. Level 5 gives attack_m 1.10 and attack_e 5 × 0.04 + 1.45 = 1.65.
        K(K_AttackHitPR).baseValue = 0.2f;
        //攻击
        K("count_m").baseValue = 4f; K("attack_m").baseValue = level * 0.02f + 1f;
        K("criticalChance_m").baseValue = 0f; K("criticalDamage_m").baseValue = 0f;
        K("life_m").baseValue = 1f;
        //攻击死亡
        K(K_BallDeadPR).baseValue = 1;
        K("count_e").baseValue = 4f; K("attack_e").baseValue = level * 0.04f + 1.45f;
        K("criticalChance_e").baseValue = 0f; K("criticalDamage_e").baseValue = 0f;
        K("life_e").baseValue = 1f;
        SE.split.effectObject = BallType.SKILL2001;
        SE.split.onHitBody = SplitHit;
    }
    protected override void OnAttackHit(HurtData data)
    {
        // Hits without a ball are skipped, since the split starts at the ball's local position.
        if (data.ball == null) return;
        //攻击
        SE.split.Init((int)K("count_m").value, K("attack_m").value, K("criticalChance_m").value,
           K("criticalDamage_m").value, (int)K("life_m").value);
        SE.split.Use(data.ball.transform.localPosition);
    }
    protected override void OnBallDead(BaseBall ball)
    {
        //攻击死亡
        SE.split.Init((int)K("count_e").value, K("attack_e").value, K("criticalChance_e").value,
            K("criticalDamage_e").value, (int)K("life_e").value);
        SE.split.Use(ball.transform.localPosition);
    }
    /// <summary>
    /// Empty hook assigned to split.onHitBody in PropertyHandle; subclasses fill it.
    /// </summary>
    protected virtual void SplitHit(Body body) { }
}

//分裂强化
public class Skill_C005002 : Skill_C005001
{
    public new static string Name { get { return "Skill_C005002_Name".L(); } }
    public override string valueTips
    {
        get { return "Skill_C005002_Tip".L(base.valueTips, K("blastPr").value.P().T(), SE.iceBlast.tip); }
    }
    protected override void PropertyHandle()
    {
        // Keeps the parent split setup and adds an ice blast gated by blastPr (0.15), applied in
        // SplitHit.
        base.PropertyHandle();
        //冰冻
        K("blastTime").baseValue = 3f;
        K("blastPr").baseValue = 0.15f;
        K("blastAttack").baseValue = 0f;
        SE.iceBlast.Init(K("blastAttack").value, K("blastTime").value, -0.5f);
    }
    protected override void SplitHit(Body body)
    {
        //冻结
        if (K("blastPr").value.R()) SE.iceBlast.Use(body);
    }

}

//分裂强化：二
public class Skill_C005003 : Skill_C005002
{
    public new static string Name { get { return "Skill_C005003_Name".L(); } }
    protected override void PropertyHandle()
    {
        // Raises both split groups; life_m and life_e keep 1 from the root tier and the ice blast
        // from Skill_C005002 stays. Level 2 gives attack_m 2 × 0.15 + 1.5 = 1.8 and attack_e 2 ×
        // 0.2 + 2.45 = 2.85.
        base.PropertyHandle();
        K(K_AttackHitPR).baseValue = 0.2f;
        //攻击
        K("count_m").baseValue = 5f; K("attack_m").baseValue = level * 0.15f + 1.5f;
        K("criticalChance_m").baseValue = 0f; K("criticalDamage_m").baseValue = 0f;
        //攻击死亡
        K(K_BallDeadPR).baseValue = 1;
        K("count_e").baseValue = 5f; K("attack_e").baseValue = level * 0.2f + 2.45f;
        K("criticalChance_e").baseValue = 0f; K("criticalDamage_e").baseValue = 0f;
        SE.split.effectObject = BallType.SKILL2001;
        SE.split.onHitBody = SplitHit;
    }
    protected override void OnAttackHit(HurtData data)
    {
        if (data.ball == null) return;
        //攻击
        SE.split.Init((int)K("count_m").value, K("attack_m").value, K("criticalChance_m").value,
           K("criticalDamage_m").value, (int)K("life_m").value);
        SE.split.Use(data.ball.transform.localPosition);
    }
    protected override void OnBallDead(BaseBall ball)
    {
        //攻击死亡
        SE.split.Init((int)K("count_e").value, K("attack_e").value, K("criticalChance_e").value,
            K("criticalDamage_e").value, (int)K("life_e").value);
        SE.split.Use(ball.transform.localPosition);
    }
}
#endregion

#region C006 分裂轰炸
//分裂轰炸
public class Skill_C006001 : Skill
{
    public new static string Name { get { return "Skill_C006001_Name".L(); } }
    public override string valueTips
    {
        get { return "Skill_C006001_Tip".L(SN((object)K("interval1").value), SE.split.tip); }
    }
    protected override List<string> unitStorehouse
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("U006000"); list.Add("U006001"); list.Add("U006002"); list.Add("U006003"); list.Add("U006004"); list.Add("U006005");
            return list;
        }
    }
    protected override void PropertyHandle()
    {
        // Fires on a repeating cycle rather than on attacks. cycleTime is copied from interval1
        // after that key is written, so moving that assignment above the key would use the old
        // value. Split needs only one setup here because there is one trigger; level 2 gives
        // attack 1.2.
        K("interval1").baseValue = 3f;
        K("count1").baseValue = 4f;
        K("attack1").baseValue = level * 0.1f + 1f;
        K("criticalChance1").baseValue = 0.15f;
        K("criticalDamage1").baseValue = 0.3f;
        K("life1").baseValue = 1f;
        SE.split.Init((int)K("count1").value, K("attack1").value, K("criticalChance1").value, K("criticalDamage1").value, (int)K("life1").value);
        SE.split.effectObject = BallType.SKILL2001;
        SE.split.onHitBody = SplitHit;
        cycleOffsetMaxTime = 1f;
        cycleTime = K("interval1").value;
        isCycleLoop = true;
    }
    protected override void CycleLoop()
    {
        // Each cycle launches the split from the shoot point MissionManager returns for role.
        SE.split.Use(MissionManager.GetShootPoint(role));
    }
    protected virtual void SplitHit(Body body) { }
}

//分裂轰炸强化
public class Skill_C006002 : Skill_C006001
{
    public new static string Name { get { return "Skill_C006002_Name".L(); } }
    public override string valueTips
    {
        get { return "Skill_C006002_Tip".L(base.valueTips, K("blastPr").value.P().T(), SE.iceBlast.tip); }
    }
    protected override void PropertyHandle()
    {
        // Raises the count to 6, sets the split up again and prepares the ice blast SplitHit uses;
        // cycleTime keeps the value the parent copied from interval1. Level 2 gives 2 × 0.2 + 1 =
        // 1.4 attack.
        base.PropertyHandle();
        K("count1").baseValue = 6f;
        K("attack1").baseValue = level * 0.2f + 1f;
        SE.split.Init((int)K("count1").value, K("attack1").value, K("criticalChance1").value, K("criticalDamage1").value, (int)K("life1").value);
        //冻结
        K("blastTime").baseValue = 3f;
        K("blastPr").baseValue = 0.15f;
        K("blastAttack").baseValue = 0f;
        SE.iceBlast.Init(K("blastAttack").value, K("blastTime").value, -0.5f);
    }
    protected override void SplitHit(Body body)
    {
        if (K("blastPr").value.R()) SE.iceBlast.Use(body);
    }
}

//分裂轰炸强化：二
public class Skill_C006003 : Skill_C006002
{
    public new static string Name { get { return "Skill_C006003_Name".L(); } }
    protected override void PropertyHandle()
    {
        // Keeps 6 splits and raises crit chance and life; life1 is cast to int, so 2 passes 2.
        // Level 2 gives 2 × 0.3 + 1 = 1.6 attack.
        base.PropertyHandle();
        K("count1").baseValue = 6f;
        K("attack1").baseValue = level * 0.3f + 1f;
        K("criticalChance1").baseValue = 0.3f;
        K("criticalDamage1").baseValue = 0.3f;
        K("life1").baseValue = 2f;
        SE.split.Init((int)K("count1").value, K("attack1").value, K("criticalChance1").value, K("criticalDamage1").value, (int)K("life1").value);
    }
}
#endregion

#region C007 无限球，冲击
//无限球
public class Skill_C007001 : Skill
{
    public new static string Name { get { return "Skill_C007001_Name".L(); } }
    public override string valueTips
    {
        get { return "Skill_C007001_Tip".L(K(K_AttackBeforePR).value.P().T(), SE.infiniteBall.tip, cooldownTip); }
    }
    protected override List<string> unitStorehouse
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("U007000"); list.Add("U007001"); list.Add("U007002"); list.Add("U007003"); list.Add("U007004"); list.Add("U007005");
            return list;
        }
    }
    protected override void PropertyHandle()
    {
        // Cooldown 8; OnAttackBefore calls Use and UseHandle launches infiniteBall with the
        // numbers set here. Level 5 gives 5 × 0.04 + 2 = 2.2 attack.
        K(K_Cooldown).baseValue = 8f;
        K(K_AttackBeforePR).baseValue = 0.1f;
        K("attack1").baseValue = level * 0.04f + 2f;
        K("criticalChance1").baseValue = 0f;
        K("criticalDamage1").baseValue = 0f;
        SE.infiniteBall.Init(K("attack1").value, K("criticalChance1").value, K("criticalDamage1").value);
        SE.infiniteBall.effectObject = BallType.SKILL2001;
        SE.infiniteBall.onHitBody = InfiniteBallHit;
    }
    /// <summary>
    /// Empty hook assigned to infiniteBall.onHitBody; subclasses override it.
    /// </summary>
    protected virtual void InfiniteBallHit(Body body) { }
    protected override void OnAttackBefore()
    {
        Use();
    }
    protected override void UseHandle()
    {
        SE.infiniteBall.Use();
    }
}

//无限球强化
public class Skill_C007002 : Skill_C007001
{
    public new static string Name { get { return "Skill_C007002_Name".L(); } }
    public override string valueTips
    {
        get { return "Skill_C007002_Tip".L(base.valueTips, K("blastPr").value.P().T(), SE.repelBlast.tip); }
    }
    protected override void PropertyHandle()
    {
        // Lowers attack to level × 0.03 + 1 (1.15 at level 5), sets the ball up again and prepares
        // a repelBlast with SetStun(1f), applied in InfiniteBallHit when the blastPr test passes.
        base.PropertyHandle();
        K("attack1").baseValue = level * 0.03f + 1f;
        SE.infiniteBall.Init(K("attack1").value, K("criticalChance1").value, K("criticalDamage1").value);
        K("blastTime").baseValue = 3f;
        K("blastPr").baseValue = 0.15f;
        K("blastAttack").baseValue = 0f;
        SE.repelBlast.Init(K("blastAttack").value, K("blastTime").value, 3 - 1f);
        SE.repelBlast.SetStun(1f);
    }
    protected override void InfiniteBallHit(Body body)
    {
        if (K("blastPr").value.R()) SE.repelBlast.Use(body);
    }
}

//冲击：一
public class Skill_C007003 : Skill_C007002
{
    public new static string Name { get { return "Skill_C007003_Name".L(); } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("attack1").baseValue = level * 0.04f + 1f;
        K(K_AttackBeforePR).baseValue = 0.1f;
        // The value in effect after this line is level × 0.1 + 1.6, which is 1.8 at level 2.
        K("attack1").baseValue = level * 0.1f + 1.6f;
        K("criticalChance1").baseValue = 0.15f;
        // Crit damage scales with level, 0.6 + 0.4 = 1.0 at level 2, alongside a 0.15 crit chance;
        // both replace the zeros from the root tier.
        K("criticalDamage1").baseValue = 0.6f + level * 0.2f;
        SE.infiniteBall.Init(K("attack1").value, K("criticalChance1").value, K("criticalDamage1").value);
    }
}

//冲击：二
public class Skill_C007103 : Skill_C007003
{
    public new static string Name { get { return "Skill_C007103_Name".L(); } }
    public override string valueTips
    {
        get
        {
            return "Skill_C007103_Tip".L(base.valueTips, K("pr").value.P().T(), K("boomAttack").value.P().T(), K("defense").value.T(), K("defensetime").value.T());
        }
    }
    /// <summary>
    /// Extends the unit list with U007100, U007101 and U007102.
    /// </summary>
    protected override List<string> unitStorehouse
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("U007000"); list.Add("U007001"); list.Add("U007002"); list.Add("U007003"); list.Add("U007004"); list.Add("U007005");
            list.Add("U007100"); list.Add("U007101"); list.Add("U007102");
            return list;
        }
    }
    protected override void PropertyHandle()
    {
        // Lowers attack1 again (1.1 at level 2) but keeps the crit keys from Skill_C007003, and
        // adds a boom that InfiniteBallHit may set off. onHitBodys is assigned, so BoomHit is its
        // only handler.
        base.PropertyHandle();
        K("attack1").baseValue = level * 0.05f + 1f;
        K("pr").baseValue = 0.02f;
        K("boomRadius").baseValue = 8;
        K("boomAttack").baseValue = level * 0.05f + 1f;
        // Defense is a negative value that grows with level: level 1 gives -10 - 10 = -20.
        K("defense").baseValue = -10 - level * 10;
        K("defensetime").baseValue = 5f;
        SE.infiniteBall.Init(K("attack1").value, K("criticalChance1").value, K("criticalDamage1").value);
        SE.boom.Init(K("boomRadius").value, K("boomAttack").value, 0, 0);
        SE.boom.onHitBodys = BoomHit;
        SE.boom.effectObject = Effect.EarthBoom;
    }
    protected override void InfiniteBallHit(Body body)
    {
        // Overrides Skill_C007002's hook without calling base, so from this tier the repelBlast is
        // no longer applied on ball hits; instead, when the pr test passes, the boom goes off at
        // the body's effect point.
        if (K("pr").value.R()) SE.boom.Use(body.effectPoint);
    }
    protected virtual void BoomHit(List<Body> list)
    {
        // Gives each body in the list its own buff that changes defense by the defense key for
        // defensetime; every one of these buffs shares the same id built from uniqueID and id.
        foreach (Body b in list)
        {
            Buff buff = new Buff(this, K("defensetime").value);
            buff.id = uniqueID + "_" + id + "_defenseBuff";
            buff.SetProperty("defense", K("defense").value, false);
            b.buffController.AddBuff(buff);
        }
    }
}

//冲击：三
public class Skill_C007104 : Skill_C007103
{
    public new static string Name { get { return "Skill_C007104_Name".L(); } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("attack1").baseValue = level * 0.06f + 1f;
        // Boom chance rises by 0.01 a tier, from 0.02 in Skill_C007103 to 0.05 in Skill_C007106.
        K("pr").baseValue = 0.03f;
        K("boomRadius").baseValue = 8.5f;
        K("boomAttack").baseValue = level * 0.1f + 1f;
        // At level 2 this gives -10 - 30 = -40 defense. The boom and the ball are re-inited here,
        // so they take this tier's radius and attacks.
        K("defense").baseValue = -10 - level * 15;
        K("defensetime").baseValue = 5f;
        SE.infiniteBall.Init(K("attack1").value, K("criticalChance1").value, K("criticalDamage1").value);
        SE.boom.Init(K("boomRadius").value, K("boomAttack").value, 0, 0);
    }
}

//冲击：四
public class Skill_C007105 : Skill_C007104
{
    public new static string Name { get { return "Skill_C007105_Name".L(); } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("attack1").baseValue = level * 0.07f + 1f;
        K("pr").baseValue = 0.04f;
        K("boomRadius").baseValue = 9f;
        K("boomAttack").baseValue = level * 0.15f + 1f;
        // Level 2 gives -10 - 40 = -50 defense and 2 × 0.15 + 1 = 1.3 boom attack.
        K("defense").baseValue = -10 - level * 20;
        K("defensetime").baseValue = 5f;
        SE.infiniteBall.Init(K("attack1").value, K("criticalChance1").value, K("criticalDamage1").value);
        SE.boom.Init(K("boomRadius").value, K("boomAttack").value, 0, 0);
    }
}

//冲击：五
public class Skill_C007106 : Skill_C007105
{
    public new static string Name { get { return "Skill_C007106_Name".L(); } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("attack1").baseValue = level * 0.08f + 1f;
        K("pr").baseValue = 0.05f;
        K("boomRadius").baseValue = 9.5f;
        K("boomAttack").baseValue = level * 0.2f + 1f;
        // Level 2 gives -10 - 50 = -60 defense and 2 × 0.2 + 1 = 1.4 boom attack on a radius of
        // 9.5.
        K("defense").baseValue = -10 - level * 25;
        K("defensetime").baseValue = 5f;
        SE.infiniteBall.Init(K("attack1").value, K("criticalChance1").value, K("criticalDamage1").value);
        SE.boom.Init(K("boomRadius").value, K("boomAttack").value, 0, 0);
    }
}
#endregion

#region C100020 爆炸 横向树
/// <summary>
/// Fires mapGun at the struck body when an attack hit carries a ball, with a cooldown of 14; its
/// subclasses pick the map effect and turn the bodies the gun hits into buffs.
/// </summary>
public class Skill_C100020_Base : Skill
{
    Vector2 cv;//爆炸位置
    Body body;//被攻击的单位
    BaseBall ball;//伤害来源的球
    public new static string Name { get { return "Skill_C100020_Name".L(); } }
    public override string valueTips
    {
        get { return "Skill_C100020_Tip".L(SN(K(K_AttackHitPR).value.P()), SE.mapGun.tip, cooldownTip); }
    }
    protected override List<string> unitStorehouse
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("U100020");
            list.Add("U100021");    //1
            list.Add("U100022");    //2
            list.Add("U100023");    //3
            list.Add("U100024");    //4
            return list;
        }
    }
    protected override void PropertyHandle()
    {
        // Level 5 gives mapGunAttack 5 × 0.02 + 1 = 1.1; onHitBodys is assigned, so
        // OnHitBodysHandle is its only handler.
        K(K_Cooldown).baseValue = 14f;
        K(K_AttackHitPR).baseValue = 0.1f;
        K("mapGunAttack").baseValue = level * 0.02f + 1f;
        K("mapGunCriticalChance").baseValue = 0f;
        K("mapGunCriticalDamage").baseValue = 0f;
        SE.mapGun.effectObject = Effect.MapBoomIce;
        SE.mapGun.Init(K("mapGunAttack").value, K("mapGunCriticalChance").value, K("mapGunCriticalDamage").value);
        SE.mapGun.onHitBodys = OnHitBodysHandle;
    }
    protected override void OnAttackHit(HurtData data)
    {
        // Only hits that carry a ball go on; the struck body and ball are stored before Use() so
        // UseHandle has a target.
        if (data.ball != null)
        {
            body = data.sufferBody;
            ball = data.ball;
            Use();
        }
    }
    protected override void UseHandle()
    {
        // Aims at the body stored by the most recent ball hit, then calls ShakeCamera.Shake(3f)
        // and records that body's role position in cv.
        SE.mapGun.Use(body.effectPoint);
        ShakeCamera.Shake(3f);
        cv = body.role.transform.position;
    }
    protected virtual void OnHitBodysHandle(List<Body> list) { }
}

//横向树1：冰爆
public class Skill_C100021 : Skill_C100020_Base
{
    public new static string Name { get { return "Skill_C100021_Name".L(); } }
    public override string valueTips
    {
        get
        {
            return "Skill_C100021_Tip".L(base.valueTips, K("blastAttack").value.P().T(),
                Buff.E(BuffEffectType.Froze), K("blastTime").value.T());
        }
    }
    protected override void PropertyHandle()
    {
        // blastPr is 1 here, and each body the gun hits that passes the test gets a frost buff of
        // strength blastAttack for blastTime. Level 2 gives 0.5 + 0.4 = 0.9.
        base.PropertyHandle();
        SE.mapGun.effectObject = Effect.MapBoomIce;
        K("blastTime").baseValue = 3f;
        K("blastPr").baseValue = 1f;
        K("blastAttack").baseValue = 0.5f + level * 0.2f;
    }
    protected override void OnHitBodysHandle(List<Body> list)
    {
        foreach (Body b in list)
        {
            if (K("blastPr").value.R())
            {
                Buff buff = new Buff(this, K("blastTime").value);
                // Every frost buff from this skill carries the same id, built from uniqueID and
                // id.
                buff.id = uniqueID + "_" + id;
                buff.SetFrost(K("blastAttack").value);
                b.buffController.AddBuff(buff);
            }
        }
    }
}

//横向树2：燃爆
public class Skill_C100022 : Skill_C100020_Base
{
    public new static string Name { get { return "Skill_C100022_Name".L(); } }
    public override string valueTips
    {
        get
        {
            return "Skill_C100022_Tip".L(base.valueTips, K("blastAttack").value.P().T(),
                Buff.E(BuffEffectType.Burning), K("blastTime").value.T());
        }
    }
    protected override void PropertyHandle()
    {
        // Replaces the base's MapBoomIce effect with the fire one, so this assignment must come
        // after base.PropertyHandle. Level 2 gives blastAttack 0.3 + 0.4 = 0.7.
        base.PropertyHandle();
        SE.mapGun.effectObject = Effect.MapBoomFire;
        K("blastTime").baseValue = 3f;
        K("blastPr").baseValue = 1f;
        K("blastAttack").baseValue = 0.3f + level * 0.2f;
    }
    protected override void OnHitBodysHandle(List<Body> list)
    {
        foreach (Body b in list)
        {
            if (K("blastPr").value.R())
            {
                // Each body that passes the blastPr test gets its own burning buff, whose strength
                // comes from blastAttack passed through AttackRate.
                Buff buff = new Buff(this, K("blastTime").value);
                buff.id = uniqueID + "_" + id;
                buff.SetBurning(AttackRate(K("blastAttack").value), 0.5f);
                b.buffController.AddBuff(buff);
            }
        }
    }
}
#endregion
