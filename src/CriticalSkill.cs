/*
 * Defines an active skill that gives an attack buff to every surviving ally, plus a passive that
 * adds critical chance and critical damage to it. PropertyHandle sets the duration, the attack
 * bonus and the two critical values, then loads them into the shared attackBuff effector.
 * UseHandle applies that effector to each ally's role.
 */
using UnityEngine;
using System.Collections.Generic;

public class Skill_C516001 : Skill, IActiveSkill
{
    public static string Name
    {
        get
        {
            return Extension.L("Skill_C516001_Name");
        }
    }
    public override string valueTips
    {
        get
        {
            // The tip text comes from the attackBuff effector, so it shows whatever values the
            // last Init loaded.
            return Extension.L("Skill_C516001_Tip", SE.attackBuff.tip, this.cooldownTip);
        }
    }
    protected override List<string> unitStorehouse
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("U516000");
            list.Add("U516001");
            list.Add("U516002");
            list.Add("U516003");
            list.Add("U516004");

            return list;
        }
    }
    protected override void PropertyHandle()
    {
        ActiveSkill.SetActive(this);

        this.rootId = this.id;
        this.K(K_Cooldown).baseValue = 10f;
        this.K(K_ExpendMp).baseValue = 120 * (1 + this.level * 0.05f);

        this.K("time").baseValue = 5;
        // Attack is 0.3 plus 0.1 per level, so level 2 gives 0.5.
        this.K("attack").baseValue = this.level * 0.1f + 0.3f;
        this.K("criticalChance").baseValue = 0;
        this.K("criticalDamage").baseValue = 0;
        // Init reads the values after the baseValue assignments above, so it must stay after them.
        this.SE.attackBuff.Init(this.K("time").value, this.K("attack").value, this.K("criticalChance").value, this.K("criticalDamage").value);
    }
    protected override void UseHandle()
    {
        // When the list is empty the loop is skipped and nothing is applied.
        List<Body> ally = MissionManager.GetAllSurvivalAlly(false);
        if (ally.Count > 0)
        {
            foreach (Body item in ally)
            {
                this.SE.attackBuff.Use(item.role);
            }
        }
    }
} 
public class Skill_C516002 : Skill
{
    public static string Name
    {
        get
        {
            return Skill_C516001.Name.EC(HurtType.FIRE) + "暴击率和暴击伤害";
        }
    }
    public override string valueTips
    {
        get
        {
            return Extension.L("Skill_C516002_Tip", Skill_C516001.Name.EC(HurtType.FIRE), this.K("criticalChance").value.P(100).T(), this.K("criticalDamage").value.P(100).T());
        }
    }
    protected override void PropertyHandle()
    {
        if (this.role != null)
        {
            UpdateSkillChange(this.role.skillController);
        }
        // At level 2 this writes critical chance 0.25 and critical damage 1.2 into C516001.
        SetSkillProperty("C516001", "criticalChance", level * 0.05f + 0.15f);
        SetSkillProperty("C516001", "criticalDamage", level * 0.2f + 0.8f);

        // The cap is on this skill's own criticalChance; criticalDamage has no cap here.
        this.K("criticalChance").baseValueMax = 0.25f;
    }
}
