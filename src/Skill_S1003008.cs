/*
 * Cuts incoming physical damage by a fraction of 0.1 × level; at level 1 it removes 10%.
 */
using UnityEngine;
using System.Numerics;
public class Skill_S1003008 : Skill
{
	public static string Name { get { return "大地护符"; } }
	
	public override string valueTips {
		get{
			return "受到物理伤害降低" + SN(K("attack").value.P (100));
		}
	}
	
	#region 属性处理
	protected override void PropertyHandle ()
	{
		K("attack").baseValue = 0.1f * level;
	}
	#endregion
	
	#region 伤害处理
	protected override void OnHurtSelf(HurtData data)
	{
		// Only PHYSICAL-type hits are reduced.
		if (data.element.type == HurtType.PHYSICAL)
		{
			data.attack -= data.attack.M(K("attack").value);
		}
	}
	#endregion
}
