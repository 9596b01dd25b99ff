/*
 * Defines four passive skills that each write one value into skill C514001 with SetSkillProperty:
 * Life, BuffDurationTime, SpreadCount and SpreadNumber. In each PropertyHandle, UpdateSkillChange
 * runs first when a role is present, then the value is written, then a cap is set on the passive's
 * own property. Their tips name C514001 with the FIRE colour and show the value.
 */
using UnityEngine;

public class Skill_C514002 : Skill 
{ 
	public static string Name
	{
		get
		{
			return Skill_C514001.Name.EC(HurtType.FIRE) + "顽强";
		}
	}
    public override string valueTips
	{
		get
		{
            return Extension.L("Skill_C514002_Tip", this.N(Skill_C514001.Name.EC(HurtType.FIRE)), this.SN(this.K("Life").value));
		}
	}
	protected override void PropertyHandle()
	{
        if (this.role != null)
        {
            UpdateSkillChange(this.role.skillController);
        }

	    // Dividing by 2f keeps the fraction, so Ceil rounds up: level 3 gives 1.5 and then 2, and
	    // level 4 also gives 2.
	    SetSkillProperty("C514001", "Life", Mathf.Ceil(this.level / 2f));
	    // This cap is on this skill's own Life value.
	    this.K("Life").baseValueMax = 10;
	}
} 
public class Skill_C514003 : Skill
{
    public static string Name
    {
        get
        {
            return Skill_C514001.Name.EC(HurtType.FIRE) + "持久";
        }
    }
    public override string valueTips
    {
        get
        {
            return Extension.L("Skill_C514003_Tip", this.N(Skill_C514001.Name.EC(HurtType.FIRE)), this.SN(this.K("BuffDurationTime").value));
        }
    }
    protected override void PropertyHandle()
    {
        if (this.role != null)
        {
            UpdateSkillChange(this.role.skillController);
        }
        // The duration rises one for one with level, so level 7 writes 7.
        SetSkillProperty("C514001", "BuffDurationTime", this.level);

        // The BuffDurationTime of this skill is capped at 20.
        this.K("BuffDurationTime").baseValueMax = 20f;
    }
}
public class Skill_C514004 : Skill
{
    public static string Name
    {
        get
        {
            return Skill_C514001.Name.EC(HurtType.FIRE) + "扩散";
        }
    }
    public override string valueTips
    {
        get
        {
            return Extension.L("Skill_C514004_Tip", this.N(Skill_C514001.Name.EC(HurtType.FIRE)), this.SN(this.K("SpreadCount").value));
        }
    }
    protected override void PropertyHandle()
    {
        if (this.role != null)
        {
            UpdateSkillChange(this.role.skillController);
        }
        // Like Life, this rounds half the level up, so level 5 writes 3.
        SetSkillProperty("C514001", "SpreadCount", Mathf.Ceil(this.level / 2f));

        // Caps the SpreadCount value at 15.
        this.K("SpreadCount").baseValueMax = 15f;
    }
}
public class Skill_C514005 : Skill
{
    public static string Name
    {
        get
        {
            return Skill_C514001.Name.EC(HurtType.FIRE) + "诅咒";
        }
    }
    public override string valueTips
    {
        get
        {
            return Extension.L("Skill_C514005_Tip", this.N(Skill_C514001.Name.EC(HurtType.FIRE)), this.SN(this.K("SpreadNumber").value));
        }
    }
    protected override void PropertyHandle()
    {
        if (this.role != null)
        {
            UpdateSkillChange(this.role.skillController);
        }
        // Level 1 writes 1, since Ceil(0.5) is 1.
        SetSkillProperty("C514001", "SpreadNumber", Mathf.Ceil(this.level / 2f));

        // Caps the SpreadNumber value at 15.
        this.K("SpreadNumber").baseValueMax = 15f;
    }
}
