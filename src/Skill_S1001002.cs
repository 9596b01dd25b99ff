/*
 * Adds extra damage, 1.5 × level, to hits on monsters below the life threshold of 0.8.
 */
using UnityEngine;
using System.Numerics;
public class Skill_S1001002 : Skill
{
	public static string Name { get { return "菜刀"; } }
	
	public override string valueTips {
		get{
			return "对生命值低于" + SN(K("life").value.P(100)) + "的怪物造成额外" + SN(K("attack").value.P (100))+hurtElement.E+"伤害";
		}
	}
	
	#region 属性处理
	protected override void PropertyHandle ()
	{
		K("life").baseValue = 0.8f;
		K("attack").baseValue = 1.5f * level;
	}
	#endregion
	
	#region 伤害处理
	protected override void OnHurtEnemy (HurtData data)
	{
		// The comparison is strict, so a monster at exactly 80% health takes normal damage.
		if (BigIntegerUtils.Ratio(data.sufferBody.hp, data.sufferBody.hpMax) < K("life").value)
		{
			// Adds the extra damage on top, so at level 2 the hit deals 1 + 3 = 4× damage.
			data.attack += BigIntegerUtils.Multiply(data.attack, K("attack").value);
		}
	}
	#endregion
}
