/*
 * An active skill that grants its caster a timed stat buff when used, and a buff lasting
 * HitContinueTime on attack hits, plus four upgrade subclasses. Each subclass calls
 * base.PropertyHandle first and then overwrites selected base values, so the deepest class's
 * assignment wins. The passive skills C512002 to C512005 address this family through the id
 * "C512001" and keys such as ContinueTime, HitContinueTime and the critical and fire values.
 * valueTips in C512101 and C512201 wrap the parent's text; C512301 and C512401 reuse C512201's.
 */
using System.Collections.Generic;
/// <summary>
/// 默认技能
/// </summary>
public class Skill_C512001 : Skill, IActiveSkill
{
    public static string Name
    {
        get { return "Skill_C512001_Name".L(); }
    }
    /// <summary>
    /// 技能说明
    /// </summary>
    public override string valueTips
    {
        get { return ("Skill_C512001_Tip").L(K("AttackRate").value.P().SN(), K("ContinueTime").value.SN(), K(K_Cooldown).value.SN(), K(K_ExpendMp).value.SN()); }
    }
    /// <summary>
    /// Builds a new list on every read, holding seven unit ids from U512000 to U512006.
    /// </summary>
    protected override List<string> unitStorehouse
    {
        get
        {
            List<string> r = new List<string>();
            r.Add("U512000");
            r.Add("U512001");
            r.Add("U512002");
            r.Add("U512003");
            r.Add("U512004");
            r.Add("U512005");
            r.Add("U512006");
            return r;
        }
    }
    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        ActiveSkill.SetActive<Skill_C512001>(this);
        rootId = id;
        // In this base skill the on-hit chance, the hit duration and the critical and fire entries
        // all start at 0; subclasses and passives raise them.
        K(K_AttackHitPR).baseValue = 0;
        // Cost is 120 × (1 + 0.05 × level), so level 10 costs 180; AttackRate below is 0.95 + 0.05
        // × level, 1.45 at level 10.
        K(K_ExpendMp).baseValue = 120f * (1 + level * 0.05f);
        K("ContinueTime").baseValue = 4;
        K("AttackRate").baseValue = level * 0.05f + 0.95f;
        K(K_Cooldown).baseValue = 30;
        K("fireAttack").baseValue = 0;
        K("CriticalChance").baseValue = 0;
        K("CriticalDamage").baseValue = 0;
        K("HitContinueTime").baseValue = 0;
    }
    /// <summary>
    /// 使用技能
    /// </summary>
    protected override void UseHandle()
    {
        base.UseHandle();
        Buff buff = new Buff(this, K("ContinueTime").value);
        buff.id = uniqueID + "_" + this.id;
        buff.SetProperty("attack", K("AttackRate").value, true);
        buff.SetProperty("attackSpeed", K("AttackSpeed").value, true);
        buff.SetProperty("fireAttack", K("fireAttack").value, false);
        buff.SetProperty("criticalChance", K("CriticalChance").value);
        buff.SetProperty("criticalDamage", K("CriticalDamage").value);
        role.mainBody.buffController.AddBuff(buff);
        // Forwards the skill's onEnd only when the buff ending is the very instance created by
        // this use, compared by reference.
        role.mainBody.buffController.onEnd.AddListener((Buff value) =>
        {
            if (value == buff)
                onEnd.Invoke();
        });
    }
    protected override void OnAttackHit(HurtData data)
    {
        // Same stat set as UseHandle but lasting HitContinueTime and carrying the same id as the
        // use buff; no onEnd forwarding is attached here.
        Buff buff = new Buff(this, K("HitContinueTime").value);
        buff.id = uniqueID + "_" + this.id;
        buff.SetProperty("attack", K("AttackRate").value, true);
        buff.SetProperty("attackSpeed", K("AttackSpeed").value, true);
        buff.SetProperty("fireAttack", K("fireAttack").value, false);
        buff.SetProperty("criticalChance", K("CriticalChance").value);
        buff.SetProperty("criticalDamage", K("CriticalDamage").value);
        role.mainBody.buffController.AddBuff(buff);
    }
}
public class Skill_C512101 : Skill_C512001
{
    public static new string Name
    {
        get { return "Skill_C512101_Name".L(); }
    }
    /// <summary>
    /// 技能说明
    /// </summary>
    public override string valueTips
    {
        // PropertyHandle is virtual, so base.valueTips shows the values this class set rather than
        // those of Skill_C512001.
        get { return ("Skill_C512101_Tip").L(base.valueTips, K(K_AttackHitPR).value.P().T(), K("HitContinueTime").value.T()); }
    }
    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K(K_AttackHitPR).baseValue = 0.01f;
        K("ContinueTime").baseValue = 4;
        K("HitContinueTime").baseValue = 2;
        // Cost rises by 0.08 per level: level 10 costs 120 × 1.8 = 216.
        K(K_ExpendMp).baseValue = 120f * (1 + level * 0.08f);
    }

}
/// <summary>
/// 暴击
/// </summary>
public class Skill_C512201 : Skill_C512101
{
    public static new string Name
    {
        get { return "Skill_C512201_Name".L(); }
    }
    /// <summary>
    /// 技能说明
    /// </summary>
    public override string valueTips
    {
        get { return ("Skill_C512201_Tip").L(base.valueTips, K("CriticalChance").value.P().SN(), K("CriticalDamage").value.P().SN(),K("fireAttack").value.P().SN()); }
    }
    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // At level 10 fireAttack is 1.0 and CriticalDamage 1.5; the cost becomes 120 × 2.2 = 264.
        K("fireAttack").baseValue = 0.05f * level + 0.5f;
        K("CriticalChance").baseValue = 0.1f;
        K("CriticalDamage").baseValue = 0.1f * level + 0.50f;
        K(K_ExpendMp).baseValue = 120f * (1 + level * 0.12f);
    }
}
public class Skill_C512301 : Skill_C512201
{
    public static new string Name
    {
        get { return "Skill_C512301_Name".L(); }
    }
    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K(K_AttackHitPR).baseValue = 0.01f;
        K("ContinueTime").baseValue = 5;
        K("HitContinueTime").baseValue = 2;
        K("fireAttack").baseValue = 0.05f * level + 0.5f;
        K("CriticalDamage").baseValue = 0.1f * level + 0.5f;
        // AttackRate grows by 0.15 per level, 2.45 at level 10, and ContinueTime rises to 5; the
        // cost at level 10 is 300.
        K("AttackRate").baseValue = level * 0.15f + 0.95f;
        K(K_ExpendMp).baseValue = 120f * (1 + level * 0.15f);
    }
}
public class Skill_C512401 : Skill_C512301
{
    public static new string Name
    {
        get { return "Skill_C512401_Name".L(); }
    }
    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K(K_AttackHitPR).baseValue = 0.01f;
        K("ContinueTime").baseValue = 5;
        K("HitContinueTime").baseValue = 2;
        K("fireAttack").baseValue = 0.05f * level + 0.8f;
        K("CriticalDamage").baseValue = 0.1f * level + 0.8f;
        // At level 10 this gives AttackRate 2.85, fireAttack 1.3, CriticalDamage 1.8 and a cost of
        // 120 × 2.8 = 336.
        K("AttackRate").baseValue = level * 0.19f + 0.95f;
        K(K_ExpendMp).baseValue = 120f * (1 + level * 0.18f);
    }
}
