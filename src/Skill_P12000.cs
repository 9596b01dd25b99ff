/*
 * Passively adds 2 defense per level to the role. Whenever the role is injured, passes the full
 * hurt data to the reflect effect, which is initialised with an attack value of 0.2 per level.
 */
using UnityEngine;

public class Skill_P12000 : Skill
{
	public static string Name
	{
		get
		{
			return "尖刺外壳";
		}
	}

	public override string valueTips
	{
		get
		{
			return "当有敌人对你造成伤害时，" + this.SE.reflectAttack.tip + "。被动：防御力提高" + this.SN(this.K("defense").value);
		}
	}

	protected override void PropertyHandle()
	{
		this.SetRoleProperty("defense", (float)this.level * 2f, false);
		this.K("attack").baseValue = (float)this.level * 0.2f;
		this.SE.reflectAttack.Init(this.K("attack").value);
	}

	protected override void OnInjuredSelf(HurtData data)
	{
		this.SE.reflectAttack.Use(data);
	}
}
