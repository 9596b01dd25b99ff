/// <summary>
/// A halo that, on each UpdateBuff call, builds a new buff carrying attack and fire attack bonuses
/// and adds it to the given buff controller.
/// </summary>
public class Skill_P380_2 : HaloSkill
{
	public static string Name => "火焰领域";

	public override string valueTips => "所有友方攻击力增加" + SN(K("all_attack").value.P(100f)) + "，火焰伤害增加" + SN(K("fire").value.P(100f));

	protected override void PropertyHandle()
	{
		K("all_attack").baseValue = 0.15f + (float)level * 0.05f;
		K("fire").baseValue = 0.25f + (float)level * 0.05f;
		K(haloType).baseValue = 123f;
		// The base PropertyHandle runs last, after the bonus and halo values are set.
		base.PropertyHandle();
	}

	protected override void UpdateBuff(BuffController buffController)
	{
		haloBuff = new Buff(this, delTime)
		{
			id = uniqueID + "_" + id
		};
		haloBuff.SetProperty("attack", K("all_attack").value, true);
		haloBuff.SetProperty("fireAttack", K("fire").value);
		buffController.AddBuff(haloBuff);
	}
}
