/*
 * Raises critical chance by 0.5 against targets at or above a health threshold that falls as the
 * level rises.
 */
using UnityEngine;

public class Skill_S1001004 : Skill
{
	public static string Name { get { return "粉红鸡冠"; } }
	
	public override string valueTips {
		get{
			return "对生命值为" + SN(K("life").value.P(100)) + "以上的目标暴击率提高" + SN(K("criticalChance").value.P(100));
		}
	}
	
	#region 属性处理
	protected override void PropertyHandle ()
	{
		// Level 2 gives 0.8 - 0.2 = 0.6, so targets at 60% health or more qualify.
		K("life").baseValue = 0.8f - (level * 0.1f);
		K("criticalChance").baseValue = 0.5f;
	}
	#endregion
	
	#region 伤害处理
	protected override void OnHurtEnemy (HurtData data)
	{
		if (BigIntegerUtils.Ratio(data.sufferBody.hp, data.sufferBody.hpMax) >= K("life").value)
		{
			// This only affects the hit being processed; nothing is stored on the role.
			data.criticalChance += K("criticalChance").value;
		}
	}
	#endregion
}
