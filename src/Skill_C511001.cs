/*
 * Active thunder skill. Using it creates a ball at the role's shoot point, and when the ball hits
 * a body it starts SE.circle at the ball's position and kills the ball. UpdateEffector passes the
 * radius, duration, hit interval and attack rate to SE.circle and binds CircleHit. CircleHit may
 * give each body hit a palsy buff and may start SE.lightningChain from it. The palsy and chain
 * keys start at zero until C511201 sets them.
 */
using System.Collections.Generic;
using TypeEnum;

public class Skill_C511001 : Skill, IActiveSkill
{
    public new static string Name
    {
        get
        {
            string nameKey = "Skill_C511001_Name";
            return nameKey.L();
        }
    }

    public override string valueTips
    {
        get
        {
            return "Skill_C511001_Tip".L(
                SN(K("AttackRate").value.P(100)), hurtElement.E,
                SN(K("HitInterval").value), SN(K("Radius").value),
                SN(K("ContinueTime").value), SN(K(K_Cooldown).value),
                SN(K(K_ExpendMp).value));
        }
    }

    protected override List<string> unitStorehouse
    {
        get
        {
            List<string> storehouse = new List<string>();
            storehouse.Add("U511000");
            storehouse.Add("U511001");
            storehouse.Add("U511002");
            storehouse.Add("U511003");
            storehouse.Add("U511004");
            storehouse.Add("U511005");
            return storehouse;
        }
    }

    protected override void PropertyHandle()
    {
        thunder = 1;
        ActiveSkill.SetActive<Skill_C511001>(this);

        rootId = id;

        K(K_Cooldown).baseValue = 20;
        K("ContinueTime").baseValue = 3f;
        K("Radius").baseValue = 5f;
        K("HitInterval").baseValue = 0.2f;
        // Level 10 gives AttackRate 1.5 and an MP cost of 120 * 1.5 = 180.
        K("AttackRate").baseValue = 1 + level * 0.05f;
        K(K_ExpendMp).baseValue = 120 * (1 + level * 0.05f);

        //出现麻痹状态几率[可选]
        K("palsyPr").baseValue = 0;
        //出现的麻痹状态持续时间[可选]
        K("palsyTime").baseValue = 0;


        //出现电链状态几率[可选]
        K("lightningChainPr").baseValue = 0;
        //电链攻击百分比[可选]
        K("lightningChainAttackRate").baseValue = 0;
        //电链次数[可选]
        K("lightningChainLinksCount").baseValue = 0;
        //电链衰减[可选]
        K("lightningChainReduction").baseValue = 0;
    }

    /// <summary>
    /// The chain link count is cast to int, so any fractional part is dropped. While all chain keys
    /// are zero, the chain is set up with zero links.
    /// </summary>
    protected override void UpdateEffector()
    {
        //圆形效果施加器.设置
        SE.circle.Init(K("Radius").value, K("ContinueTime").value, K("HitInterval").value, K("AttackRate").value);
        //设置效果资源
        SE.circle.effectObject = Effect.ThunderCircle1;
        //绑定.'枚举体作用对象'处理函数
        SE.circle.onHitBody = CircleHit;

        //闪电链效果施加器.设置
        SE.lightningChain.Init((int)K("lightningChainLinksCount").value, K("lightningChainReduction").value, K("lightningChainAttackRate").value);
        //设置效果资源
        SE.lightningChain.effectObject = Effect.Lightning;
    }

    /// <summary>
    /// 圆形效果施加器的回调
    /// </summary>
    protected void CircleHit(Body body)
    {
        //添加麻痹状态
        if (K("palsyPr").value.R())
        {
            Buff buff = new Buff(this, K("palsyTime").value);
            // Every palsy buff from one skill instance gets the same id string, built from
            // uniqueID and id.
            buff.id = uniqueID + "_" + id;
            buff.SetPalsy();
            body.buffController.AddBuff(buff);
        }

        //添加电链状态
        if (K("lightningChainPr").value.R())
        {
            // The chain starts from the body that the circle has just hit.
            SE.lightningChain.Use(body);
        }
    }

    protected override void UseHandle()
    {
        BaseBall ball = ProjectileFactory.CreateBall(BallType.SKILL2002, role, MissionManager.GetShootPoint(role));

        //闪电球碰撞怪
        ball.onCollisionBody.AddListener(delegate(BaseBall b, Body v)
        {
            // The circle is placed at the ball's local position, which is read before Kill is
            // called on the ball.
            SE.circle.Use(b.transform.localPosition);//施加效果

            b.Kill();
        });
    }
}
