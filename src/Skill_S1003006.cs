/*
 * Cuts incoming ice damage by a fraction of 0.1 × level; at level 2 it removes 20%.
 */
using UnityEngine;
using System.Numerics;
public class Skill_S1003006 : Skill
{
	public static string Name { get { return "冰霜护符"; } }
	
	public override string valueTips {
		get{
			return "受到冰霜伤害降低" + SN(K("attack").value.P (100));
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
		// Only ICE-type hits are reduced.
		if (data.element.type == HurtType.ICE)
		{
			data.attack -= data.attack.M(K("attack").value);
		}
	}
	#endregion
}
