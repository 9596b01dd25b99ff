/*
 * An active fire skill whose projectile sets hit bodies burning through a nested SpreadBuff
 * component, which passes the burn to nearby bodies when it expires. UseHandle resets the per-use
 * Count, launches a ball carrying the role's attack and critical stats, and attaches a SpreadBuff
 * to each body it collides with. Each SpreadBuff adds a burning Buff and increments the skill's
 * shared Count. When that Buff ends with time left, it spreads to the nearest bodies that carry no
 * SpreadBuff, and canSpread, derived from Count against SpreadNumber, decides whether spreading
 * continues. Four subclasses change duration, damage, spread limits and cost.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


/// <summary>
/// 散射之火——燃烧
/// </summary>
public class Skill_C514001 : Skill, IActiveSkill
{
    public static string Name
    {
        get
        {
            return "Skill_C514001_Name".L();
        }
    }
    /// <summary>
    /// 技能说明
    /// </summary>
    public override string valueTips
    {
        get
        {
            return "Skill_C514001_Tip".L(K("Life").value.SN(), K("BuffAttackRate").value.P().SN(), hurtElement.E, K("BuffDurationTime").value.SN(), K("SpreadCount").value.SN(), K("SpreadNumber").value.SN(), K(K_Cooldown).value.SN(), K(K_ExpendMp).value.SN());
        }
    }
    /// <summary>
    /// Five unit ids, U514000 to U514004, in a new list per read.
    /// </summary>
    protected override List<string> unitStorehouse
    {
        get
        {
            List<string> r = new List<string>();
            r.Add("U514000");
            r.Add("U514001");
            r.Add("U514002");
            r.Add("U514003");
            r.Add("U514004");
            return r;
        }
    }
    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        fire = 1;
        ActiveSkill.SetActive<Skill_C514001>(this);
        rootId = id;
        K(K_Cooldown).baseValue = 12;
        K(K_ExpendMp).baseValue = 120f * (1 + level * 0.05f);
        K("SpreadNumber").baseValue = 5;
        K("SpreadCount").baseValue = 2;
        K("Life").baseValue = 1;
        K("BuffDurationTime").baseValue = 5;
        K("BuffAttackRate").baseValue = 0.5f + level * 0.2f;
    }
    /// <summary>
    /// 使用技能
    /// </summary>
    protected override void UseHandle()
    {
        // Setting Count through its property also resets canSpread to true for this use, since
        // SpreadNumber is at least 1.
        Count = 0;
        Ball Ball = ProjectileFactory.CreateBall(BallType.SKILL2007, role, MissionManager.GetShootPoint(role));
        Ball.attack = role.property.attack.bigValue;
        Ball.criticalChance = role.property.criticalChance.value;
        Ball.criticalDamage = role.property.criticalDamage.value;
        Ball.life = (int)K("Life").value;
        Ball.onCollisionBody.AddListener((BaseBall b,Body body) =>
        {
            new Buff(this, K("BuffDurationTime").value) { id = uniqueID + "_" + this.id, effectObject = "Effect/Ball/Fire1/FireEffect2" }.SetBurning(this.AttackRate(K("BuffAttackRate").value), 0.5f);
            // The burning attack and duration are read when the collision happens, so they follow
            // the current BuffAttackRate and BuffDurationTime.
            body.gameObject.AddComponent<SpreadBuff>().SetBuff(body, K("BuffDurationTime").value, this.AttackRate(K("BuffAttackRate").value),this);//添加效果
        });
    }
    /// <summary>
    /// The cast truncates, so a SpreadCount of 2.9 would allow 2 bodies per spread.
    /// </summary>
    private int SpreadCount { get { return (int)K("SpreadCount").value; } }
    bool canSpread;
    /// <summary>
    /// 计数
    /// </summary>
    int m_Count;
    /// <summary>
    /// Every change, including the += in SetBuff, recomputes canSpread, which stays true while
    /// Count is at most SpreadNumber.
    /// </summary>
    int Count
    {
        get
        {
            return m_Count;
        }
        set
        {
            m_Count = value;
            canSpread = m_Count <= SpreadNumber;
        }
    }
    /// <summary>
    /// 最大值
    /// </summary>
    private int SpreadNumber
    {
        get
        {
            // Adds 2, 4, 6 and so on, one term per step, giving 1 + n(n + 1): SpreadNumber 5
            // yields 31, 8 yields 73, 10 yields 111 and 12 yields 157.
            int value = 1;
            for (int i = 0; i < K("SpreadNumber").value; i++)
            {
                value += (i + 1) * 2;
            }
            return value;
        }
    }
    class SpreadBuff : MonoBehaviour
    {
        float time;
        System.Numerics.BigInteger attack;
        Skill_C514001 skill;
        Dictionary<Body, float> bodyDistance;
        public void SetBuff(Body body, float time, System.Numerics.BigInteger attack, Skill_C514001 s)
        {
            this.time = time;
            this.attack = attack;
            Buff buff = new Buff(s, time);
            buff.id = s.uniqueID + "_" + s.id;
            buff.effectObject = Effect.FireBuff2;
            buff.SetBurning(attack, 0.5f);
            skill = s;
            // Count is shared by all SpreadBuffs of this skill instance, so the spread limit
            // covers the whole chain started by one use.
            skill.Count += 1;
            body.buffController.AddBuff(buff);
            // The listener sits on this body's controller, and the durationTime > 0 test lets only
            // ends with durationTime still positive start a spread; Destroy is deferred to the end
            // of the frame, so Spread still runs with this component's time and attack.
            body.buffController.onEnd.AddListener((Buff v) =>
            {
                if (v.id == buff.id && v.durationTime > 0)
                {
                    Destroy(this);
                    Spread(body);
                }
            });
        }
        private void OnDestroy()
        {
            Destroy(this);
        }
        protected Dictionary<Body, float> BodyNearList(Body body)//对每个敌人排序以便计算最近的敌人
        {
            // Skips the source body and any repeated entry, measures 2D distance, and returns the
            // pairs in the order produced by sorting on distance.
            bodyDistance = new Dictionary<Body, float>();
            foreach (Body b in MonoSingleton<MissionManager>.Instance.currentMission.bodyList)
            {
                if (b == body)
                    continue;
                float dis = Vector2.Distance(b.transform.position, body.transform.position);
                if (!bodyDistance.ContainsKey(b))
                {
                    bodyDistance.Add(b, dis);
                }
            }
            return bodyDistance.OrderBy(o => o.Value).ToDictionary(p => p.Key, o => o.Value);
        }
        private void Spread(Body body)
        {
            // Stops once the skill's Count has passed SpreadNumber.
            if (!skill.canSpread || this == null)
                return;
            var i = 0;
            var c = skill.SpreadCount;
            foreach (var v in BodyNearList(body))
            {
                // Bodies already holding a SpreadBuff are skipped, and the limit is checked only
                // after an add, so a SpreadCount of 0 or less still infects one body; with 2, the
                // two nearest free bodies receive the burn.
                if (v.Key.gameObject.GetComponent<SpreadBuff>() == null)
                {
                    v.Key.gameObject.AddComponent<SpreadBuff>().SetBuff(v.Key, time, attack, skill);
                    i += 1;
                    if (i >= c)
                        return;
                }
            }
        }
    }
}
/// <summary>
///  散射之火——持续时间增加
/// </summary>
public class Skill_C514101 : Skill_C514001
{
    public static new string Name
    {
        get
        {
            return "Skill_C514101_Name".L();
        }
    }
    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // Derives straight from C514001: duration 6, and BuffAttackRate 0.5 + 0.3 × level, 3.5 at
        // level 10.
        K("BuffDurationTime").baseValue = 6;
        K("BuffAttackRate").baseValue = 0.5f + level * 0.3f;
        K(K_ExpendMp).baseValue = 120f * (1 + level * 0.08f);
    }
}
/// <summary>
/// 散射之火——伤害倍率和次数
/// </summary>
public class Skill_C514201 : Skill_C514001
{
    public static new string Name
    {
        get
        {
            return "Skill_C514201_Name".L();
        }
    }
    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // Also derives from C514001, so duration stays 5; SpreadNumber 8 keeps spreading allowed
        // while Count is 73 or less, with 5 bodies per spread.
        K("SpreadNumber").baseValue = 8;
        K("SpreadCount").baseValue = 5;
        K("BuffAttackRate").baseValue = 0.5f + level * 0.4f;
        K(K_ExpendMp).baseValue = 120f * (1 + level * 0.12f);
    }
}
/// <summary>
/// 散射之火——持续时间伤害倍率和次数
/// </summary>
public class Skill_C514301 : Skill_C514001
{
    public static new string Name
    {
        get
        {
            return "Skill_C514301_Name".L();
        }
    }
    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // Duration 8, SpreadNumber 10 (limit 111) and 6 bodies per spread; BuffAttackRate is 4.5
        // at level 10.
        K("BuffDurationTime").baseValue = 8;
        K("SpreadNumber").baseValue = 10;
        K("SpreadCount").baseValue = 6;
        K("BuffAttackRate").baseValue = 0.5f + level * 0.4f;
        K(K_ExpendMp).baseValue = 120f * (1 + level * 0.15f);
    }
}
/// <summary>
/// 散射之火——持续时间伤害倍率和次数
/// </summary>
public class Skill_C514401 : Skill_C514301
{
    public static new string Name
    {
        get
        {
            return "Skill_C514401_Name".L();
        }
    }
    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // Overrides C514301 with duration 9, SpreadNumber 12 (limit 157), 8 bodies per spread and
        // BuffAttackRate 5.5 at level 10.
        K("BuffDurationTime").baseValue = 9;
        K("SpreadNumber").baseValue = 12;
        K("SpreadCount").baseValue = 8;
        K("BuffAttackRate").baseValue = 0.5f + level * 0.5f;
        K(K_ExpendMp).baseValue = 120f * (1 + level * 0.18f);
    }
}
