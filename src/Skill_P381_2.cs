/// <summary>
/// A halo that builds a fresh buff with defense and ice resistance bonuses on each UpdateBuff call
/// and adds it to the controller passed in.
/// </summary>
public class Skill_P381_2 : HaloSkill
{
	public static string Name => "冰霜领域";

	public override string valueTips => "所有友方防御力增加" + SN(K("defense").value.T()) + "，冰霜抗性增加" + SN(K("iceResistance").value.T());

	protected override void PropertyHandle()
	{
		// Level 5 gives 35 defense and 400 ice resistance.
		K("defense").baseValue = 30 + level;
		K("iceResistance").baseValue = 300f + (float)level * 20f;
		K(haloType).baseValue = 123f;
		base.PropertyHandle();
	}

	protected override void UpdateBuff(BuffController buffController)
	{
		haloBuff = new Buff(this, delTime)
		{
			id = uniqueID + "_" + id
		};
		haloBuff.SetProperty("defense", K("defense").value);
		haloBuff.SetProperty("iceResistance", K("iceResistance").value);
		buffController.AddBuff(haloBuff);
	}
}
