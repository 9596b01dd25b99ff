/*
 * Defines a support skill that heals every surviving ally and can also give them attack and
 * defense buffs. PropertyHandle loads three effectors: healingAttack with a heal that grows with
 * level, and attackBuff and defenseBuff with zero duration and zero amount. UseHandle applies the
 * heal every time, but applies a buff only when its time value is not zero. The passive skills
 * C515002 and C515003 write those times and amounts into C515001; the C515101 subclass sets them
 * itself.
 */
using UnityEngine;
using System.Collections.Generic;

public class Skill_C515001 : Skill, IActiveSkill
{
    public static string Name
    {
        get
        {
            return Extension.L("Skill_C515001_Name");
        }
    }
    public override string valueTips
    {
        get
        {
            return Extension.L("Skill_C515001_Tip", SE.healingAttack.tip, this.cooldownTip, this.SN(this.K(K_ExpendMp).value));
        }
    }
    protected override List<string> unitStorehouse
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("U515000");
            list.Add("U515001");
            list.Add("U515002");
            list.Add("U515003");
            list.Add("U515004");

            return list;
        }
    }
    protected override void PropertyHandle()
    {
        ActiveSkill.SetActive(this);

        this.rootId = this.id;
        this.K(K_Cooldown).baseValue = 10f;
        this.K(K_ExpendMp).baseValue = 120 * (1 + this.level * 0.05f);

        // The heal amount is 2 per level, so level 3 loads 6.
        this.K("attack").baseValue = this.level * 2;
        this.SE.healingAttack.Init(this.K("attack").value);
        this.SE.healingAttack.effectObject = Effect.Recovery;

        this.K("attackTime").baseValue = 0;
        this.K("attackBuff").baseValue = 0;
        // Both buffs start at zero, and UseHandle skips a buff while its time is zero.
        this.SE.attackBuff.Init(this.K("attackTime").value, this.K("attackBuff").value);

        this.K("defenseTime").baseValue = 0;
        this.K("defenseBuff").baseValue = 0;
        this.SE.defenseBuff.Init(this.K("defenseTime").value, this.K("defenseBuff").value);
    }
    protected override void UseHandle()
    {
        // The ally list is fetched again for each group, so every pass uses the list at that
        // moment.
        SE.healingAttack.Use(MissionManager.GetAllSurvivalAlly());
        // The check uses the duration only, so a non-zero time with a zero attackBuff still runs
        // the loop.
        if (this.K("attackTime").value != 0)
        {
            foreach (Body item in MissionManager.GetAllSurvivalAlly())
            {
                this.SE.attackBuff.Use(item.role);
            }
        }
        if (this.K("defenseTime").value != 0)
        {
            foreach (Body item in MissionManager.GetAllSurvivalAlly())
            {
                this.SE.defenseBuff.Use(item.role);
            }
        }
    }
} 
public class Skill_C515101 : Skill_C515001
{
    public static new string Name
    {
        get
        {
            return Extension.L("Skill_C515101_Name");
        }
    }
    public override string valueTips
    {
        get
        {
            return Extension.L("Skill_C515101_Tip", base.valueTips, this.SE.attackBuff.tip, this.SE.defenseBuff.tip);
        }
    }
    protected override void PropertyHandle()
    {
        // The base runs first, and this override then reloads both buff effectors with its own
        // values.
        base.PropertyHandle();
        
        this.K("attackTime").baseValue = 3;
        // Level 2 gives an attack buff of 0.7.
        this.K("attackBuff").baseValue = level * 0.2f + 0.3f;
        this.SE.attackBuff.Init(this.K("attackTime").value, this.K("attackBuff").value);

        this.K("defenseTime").baseValue = 3;
        // Level 2 gives a defense buff of 30.
        this.K("defenseBuff").baseValue = level * 10 + 10;
        this.SE.defenseBuff.Init(this.K("defenseTime").value, this.K("defenseBuff").value);

        // This replaces the base cost; level 5 costs 180.
        this.K(K_ExpendMp).baseValue = 120 * (1 + this.level * 0.1f);
    }
} 
public class Skill_C515002 : Skill
{
    public static string Name
    {
        get
        {
            return Skill_C515001.Name.EC(HurtType.NATURAL) + "-攻击";
        }
    }
    public override string valueTips
    {
        get
        {
            return Extension.L("Skill_C515002_Tip", Skill_C515001.Name.EC(HurtType.NATURAL), this.K("attackBuff").value.P(100).T(), this.K("attackTime").value.T());
        }
    }
    protected override void PropertyHandle()
    {
        if (this.role != null)
        {
            UpdateSkillChange(this.role.skillController);
        }

        // The duration is set to a fixed 3, which turns on the attack-buff loop in
        // C515001.UseHandle.
        SetSkillProperty("C515001", "attackTime", 3f);
        SetSkillProperty("C515001", "attackBuff", level * 0.2f + 0.3f);
    }
} 
public class Skill_C515003 : Skill
{
    public static string Name
    {
        get
        {
            return Skill_C515001.Name.EC(HurtType.NATURAL) + "-防御";
        }
    } 
    public override string valueTips
    {
        get
        {
            return Extension.L("Skill_C515003_Tip", Skill_C515001.Name.EC(HurtType.NATURAL), this.K("defenseBuff").value.T(), this.K("defenseTime").value.T());
        }
    }
    protected override void PropertyHandle()
    {
        if (this.role != null)
        {
            UpdateSkillChange(this.role.skillController);
        }
        SetSkillProperty("C515001", "defenseTime", 3f);
        // Level 2 writes 70, while C515101 gives 30 at the same level.
        SetSkillProperty("C515001", "defenseBuff", level * 20 + 30);
    }
}
