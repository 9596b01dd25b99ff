/// <summary>
/// While isCycleLoop is on, fires a split attack from the role's own effect point every cycleTime
/// seconds. The piece count grows slightly with level.
/// </summary>
public class Skill_P379_1 : Skill
{
	public static string Name => "多重火炮";

	public override string valueTips => "每" + K("time").value.T() + "秒" + SE.split.tip;

	protected override void PropertyHandle()
	{
		thunder = 1;
		K("time").baseValue = 5f;
		K("count").baseValue = 4f + (float)level * 0.1f;
		K("count").baseValueMax = 15f;
		// The count is truncated, so level 5 gives 4.5 and therefore 4 pieces.
		SE.split.Init((int)K("count").value, 0.5f + (float)level * 0.2f, 0f, 0f, level);
		SE.split.effectObject = BallType.SKILL2001;
		cycleTime = K("time").value;
		isCycleLoop = true;
	}

	protected override void CycleLoop()
	{
		SE.split.Use(role.mainBody.effectPoint);
	}
}
