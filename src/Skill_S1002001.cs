/*
 * Multiplies damage by 3.5 × level on a ball's first damaging collision.
 */
using UnityEngine;
using System.Numerics;

public class Skill_S1002001 : Skill 
{

	public static string Name { get { return "充满力量的弹珠"; } }
	
	public override string valueTips {
		get{
			return "球的第一次碰撞造成" + SN(K("attack").value.P (100)) + "的"+hurtElement.E+"伤害";
		}
	}

	#region 属性处理
	protected override void PropertyHandle ()
	{
		K("Pr").baseValue = 1 ;
		K("attack").baseValue = 3.5f * level;
	}
	#endregion

	#region 对敌伤害处理
	protected override void OnHurtEnemy(HurtData data)
	{
		// The check needs a ball whose isDamage flag is false and a passed Pr check, with Pr set
		// to 1.
		if(data.ball != null && !data.ball.isDamage && K("Pr").value.R())
		{
			// Unlike an added bonus, this replaces the damage, so at level 1 it becomes 3.5× the
			// base.
			data.attack = BigIntegerUtils.Multiply(data.attack, K("attack").value);
		}
	}
	#endregion
	


}
