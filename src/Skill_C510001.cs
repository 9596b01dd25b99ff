/*
 * Sets up an ice shooting skill built on ShootBallSkill. PropertyHandle registers it as the active
 * Skill_C510001, stores its own id as rootId, and sets the interval, count, duration, MP, attack
 * rate and ball life. C510002 to C510006 pass extra amounts into these keys through
 * SetSkillProperty, and C510101 onward call this setup before replacing the base values.
 */
using System.Collections.Generic;
using TypeEnum;

public class Skill_C510001 : ShootBallSkill, IActiveSkill
{
    public new static string Name
    {
        get
        {
            string nameKey = "Skill_C510001_Name";
            return nameKey.L();
        }
    }

    public override string simpleTips
    {
        get
        {
            return "在持续时间内不停的向下扔出数个迷你球";
        }
    }

    public override string valueTips
    {
        get
        {
            return "Skill_C510001_Tip".L(
                SN(K("ShootInterval").value), SN(K("ShootCount").value),
                SN(K("AttackRate").value.P(100)), hurtElement.E,
                SN(K("ContinueTime").value), SN(K(K_Cooldown).value),
                SN(K(K_ExpendMp).value));
        }
    }

    protected override List<string> unitStorehouse
    {
        get
        {
            List<string> storehouse = new List<string>();
            storehouse.Add("U510000");
            storehouse.Add("U510001");
            storehouse.Add("U510002");
            storehouse.Add("U510003");
            storehouse.Add("U510004");
            storehouse.Add("U510005");
            return storehouse;
        }
    }

    protected override void PropertyHandle()
    {
        ice = 1;
        m_CanShoot = true;
        ActiveSkill.SetActive<Skill_C510001>(this);

        rootId = id;

        K("ShootInterval").baseValue = 0.4f;
        // Shortened by C510005, never below 0.02.
        K("ShootInterval").baseValueMin = 0.02f;
        K("ShootCount").baseValue = 3f;
        K("ContinueTime").baseValue = 3f;
        // At level 10 the MP cost is 120 * 1.5 = 180 and AttackRate is 2.2.
        K(K_ExpendMp).baseValue = 120 * (1 + level * 0.05f);
        K("AttackRate").baseValue = 0.1f * level + 1.2f;
        K(K_Cooldown).baseValue = 20f;
        K("BallLife").baseValue = 1f;


        //冰冻几率
        K("frozePr").baseValue = 0;
        //冰冻持续时间
        K("time").baseValue = 0;
    }

    /// <summary>
    /// frozePr and time start at zero here. C510006 passes amounts to them through SetSkillProperty
    /// and C510401 sets them directly. Each hit where R() on frozePr returns true adds a frozen
    /// buff lasting time.
    /// </summary>
    protected override void SmallBallHit(Body body)
    {
        if (K("frozePr").value.R())
        {
            Buff buff = new Buff(this, K("time").value);
            buff.SetFrozen();
            body.buffController.AddBuff(buff);
        }
    }
}
