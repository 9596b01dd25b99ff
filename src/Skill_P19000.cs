/// <summary>
/// On each attack hit, applies the repel blast to the struck body. The blast's first Init value is
/// 0.4 per level, so level 5 gives 2.
/// </summary>
public class Skill_P19000 : Skill
{
	public static string Name
	{
		get
		{
			return "重击";
		}
	}

	public override string valueTips
	{
		get
		{
			return this.SE.repelBlast.tip ?? "";
		}
	}

	protected override void PropertyHandle()
	{
		this.K(Skill.K_AttackHitPR).baseValue = 0.25f;
		this.SE.repelBlast.Init((float)this.level * 0.4f, 4f, 5f);
		this.SE.repelBlast.SetResistance(-200f);
		this.SE.repelBlast.SetStun(1f);
	}

	protected override void OnAttackHit(HurtData data)
	{
		this.SE.repelBlast.Use(data.sufferBody);
	}
}
