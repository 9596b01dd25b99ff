/*
 * Sets physical to 1 and gives the role a physicalAttack buff worth 0.6 × level while its main
 * body is at full health. Loop adds that buff under the skill's id if the body is at full health
 * and no buff with that id is present. Loop removes it once the body drops below full health.
 */
using UnityEngine;
using System.Numerics;
public class Skill_S1001001 : Skill
{
	public static string Name { get { return "老虎面具"; } }
	
	public override string valueTips {
		get{
			return "当血量为"+100.T()+"%时，"+hurtElement.E+"伤害提高" + SN(K("physicalAttack").value.P(100));
		}
	}

	#region 属性处理
	protected override void PropertyHandle ()
	{
		physical = 1;
		K("physicalAttack").baseValue = 0.6f * level;
	}
	#endregion

	#region 循环处理
	protected override void Loop ()
	{
		// A ratio of exactly 1 or more counts as full health.
		if(BigIntegerUtils.Ratio(role.mainBody.hp, role.mainBody.hpMax) >= 1)
		{
			// The id check keeps the buff from stacking on every Loop call.
			if(!role.buffController.HasBuff(id))
			{
				Buff buff = new Buff(this, 1);
				buff.id = id;
				buff.SetProperty("physicalAttack", K("physicalAttack").value);
				role.buffController.AddBuff(buff);
			}
		}else
		{
			role.buffController.RemoveBuff(id);
		}
	}
	#endregion
}
