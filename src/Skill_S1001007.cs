/*
 * Sets ice to 1 and gives the role an iceAttack buff worth 0.6 × level while its main body is at
 * full health. Loop adds the buff under the skill's id if it is missing. Loop removes it once
 * health drops below full.
 */
using UnityEngine;
using System.Numerics;
public class Skill_S1001007 : Skill
{
	public static string Name { get { return "企鹅面具"; } }
	
	public override string valueTips {
		get{
			return "当血量为"+100.T()+"%时，"+hurtElement.E+"伤害提高" + SN(K("iceAttack").value.P(100));
		}
	}

	#region 属性处理
	protected override void PropertyHandle ()
	{
		ice = 1;
		K("iceAttack").baseValue = 0.6f * level;
	}
	#endregion

	#region 循环处理
	protected override void Loop ()
	{
		// Full health means a ratio of 1 or more.
		if(BigIntegerUtils.Ratio(role.mainBody.hp, role.mainBody.hpMax) >= 1)
		{
			// The id check stops a second copy being added on each Loop.
			if(!role.buffController.HasBuff(id))
			{
				Buff buff = new Buff(this, 1);
				buff.id = id;
				buff.SetProperty("iceAttack", K("iceAttack").value);
				role.buffController.AddBuff(buff);
			}
		}else
		{
			role.buffController.RemoveBuff(id);
		}
	}
	#endregion
}
