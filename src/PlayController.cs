/// <summary>
/// Defines skills that share one pattern. PropertyHandle passes a named key and a value computed
/// from level to SetAttachSkillProperty, and valueTips reads the same key back through K to build
/// the label text, followed by levelTips. The key string must match in both members, or the tip
/// shows a different entry from the one being set. Ratio-style keys go through Extension.P with
/// 100f before Extension.T, while time, count, life and radius keys go straight to Extension.T.
/// Most classes set isOnly to true before attaching; U025016, U025017 and U512003 leave it alone.
/// </summary>
public class Skill_U025016 : Skill
{
	public override string valueTips {
		get {
			return Extension.U ("冰霜抗性额外提高" + Extension.T (Extension.P (K ("ir").value, 100f)) + "  " + levelTips);
		}
	}

	protected override void PropertyHandle ()
	{
		// The value grows linearly with level: at level 3 the attached "ir" value is 3 * 0.001 =
		// 0.003.
		SetAttachSkillProperty ("ir", level * 0.001f, false);
	}
}

public class Skill_U025017 : Skill
{
	public override string valueTips {
		get {
			return Extension.U ("闪电抗性额外提高" + Extension.T (Extension.P (K ("tr").value, 100f)) + "  " + levelTips);
		}
	}

	protected override void PropertyHandle ()
	{
		SetAttachSkillProperty ("tr", level * 0.001f, false);
	}
}

public class Skill_U025021 : Skill
{
	public override string valueTips {
		get {
			return Extension.U ("暴击率额外提高" + Extension.T (Extension.P (K ("criticalChance").value, 100f)) + "  " + levelTips);
		}
	}

	protected override void PropertyHandle ()
	{
		isOnly = true;
		SetAttachSkillProperty ("criticalChance", level * 0.001f, false);
	}
}

public class Skill_U025032 : Skill
{
	public override string valueTips {
		get {
			return Extension.U ("暴击率额外提高" + Extension.T (Extension.P (K ("criticalChance").value, 100f)) + "  " + levelTips);
		}
	}

	protected override void PropertyHandle ()
	{
		isOnly = true;
		// Uses the same key as U025021 at twenty times the rate per level, so level 2 attaches
		// 0.04 here but 0.002 there.
		SetAttachSkillProperty ("criticalChance", level * 0.02f, false);
	}
}

public class Skill_U025034 : Skill
{
	public override string valueTips {
		get {
			return Extension.U ("攻击速度额外提高" + Extension.T (Extension.P (K ("attackSpeed").value, 100f)) + "  " + levelTips);
		}
	}

	protected override void PropertyHandle ()
	{
		isOnly = true;
		SetAttachSkillProperty ("attackSpeed", level * 0.1f, false);
	}
}

public class Skill_U025035 : Skill
{
	public override string valueTips {
		get {
			// Unlike the ratio keys above, "time" skips the Extension.P step, so the raw attached
			// value goes to Extension.T.
			return Extension.U ("持续时间额外提高" + Extension.T (K ("time").value) + "  " + levelTips);
		}
	}

	protected override void PropertyHandle ()
	{
		isOnly = true;
		// At level 2 this attaches 2 * 0.3 = 0.6.
		SetAttachSkillProperty ("time", level * 0.3f, false);
	}
}

public class Skill_U510001 : Skill
{
	public override string valueTips {
		get {
			return Extension.U ("球生命提高" + Extension.T (K ("BallLife").value) + "  " + levelTips);
		}
	}

	protected override void PropertyHandle ()
	{
		isOnly = true;
		// Adds a fixed 1 to the level term, so level 0 still attaches 1 and level 2 attaches 2.
		SetAttachSkillProperty ("BallLife", level * 0.5f + 1f, false);
	}
}

public class Skill_U510002 : Skill
{
	public override string valueTips {
		get {
			return Extension.U ("间隔缩短提高" + Extension.T (K ("ShootInterval").value) + "  " + levelTips);
		}
	}

	protected override void PropertyHandle ()
	{
		isOnly = true;
		// The amount is negated, so higher levels attach a more negative value: level 4 gives
		// -0.02.
		SetAttachSkillProperty ("ShootInterval", -level * 0.005f, false);
	}
}

public class Skill_U510003 : Skill
{
	public override string valueTips {
		get {
			return Extension.U ("球数量提高" + Extension.T (K ("ShootCount").value) + "  " + levelTips);
		}
	}

	protected override void PropertyHandle ()
	{
		isOnly = true;
		SetAttachSkillProperty ("ShootCount", level * 0.5f, false);
	}
}

public class Skill_U510005 : Skill
{
	public override string valueTips {
		get {
			return Extension.U ("持续时间提高" + Extension.T (K ("ContinueTime").value) + "  " + levelTips);
		}
	}

	protected override void PropertyHandle ()
	{
		isOnly = true;
		SetAttachSkillProperty ("ContinueTime", level * 0.2f, false);
	}
}

public class Skill_U511001 : Skill
{
	public override string valueTips {
		get {
			return Extension.U ("麻痹概率提高" + Extension.T (Extension.P (K ("palsyPr").value, 100f)) + "  " + levelTips);
		}
	}

	protected override void PropertyHandle ()
	{
		isOnly = true;
		SetAttachSkillProperty ("palsyPr", level * 0.01f, false);
	}
}

public class Skill_U511002 : Skill
{
	public override string valueTips {
		get {
			return Extension.U ("麻痹时间提高" + Extension.T (Extension.P (K ("palsyTime").value, 100f)) + "  " + levelTips);
		}
	}

	protected override void PropertyHandle ()
	{
		isOnly = true;
		SetAttachSkillProperty ("palsyTime", level * 0.02f, false);
	}
}

public class Skill_U511003 : Skill
{
	public override string valueTips {
		get {
			return Extension.U ("范围提高" + Extension.T (K ("Radius").value) + "  " + levelTips);
		}
	}

	protected override void PropertyHandle ()
	{
		isOnly = true;
		SetAttachSkillProperty ("Radius", level * 0.5f, false);
	}
}

public class Skill_U512002 : Skill
{
	public override string valueTips {
		get {
			return Extension.U ("暴击率提高" + Extension.T (Extension.P (K ("CriticalChance").value, 100f)) + "  " + levelTips);
		}
	}

	protected override void PropertyHandle ()
	{
		isOnly = true;
		// The key is "CriticalChance" with a capital C, a different string from the
		// "criticalChance" used by U025021 and U025032.
		SetAttachSkillProperty ("CriticalChance", level * 0.005f, false);
	}
}

public class Skill_U512003 : Skill
{
	public override string valueTips {
		get {
			return Extension.U ("暴击伤害提高" + Extension.T (Extension.P (K ("CriticalDamage").value, 100f)) + "  " + levelTips);
		}
	}

	protected override void PropertyHandle ()
	{
		// Grows by a whole unit per level, so level 5 attaches 5, which the tip passes to
		// Extension.P with 100f.
		SetAttachSkillProperty ("CriticalDamage", level * 1f, false);
	}
}
