/*
 * Sets fire to 1 and keeps a fireAttack buff worth 0.6 × level on the role while its main body is
 * at full health. Loop adds the buff under the skill's id when it is absent. Loop removes it as
 * soon as the health ratio falls below 1.
 */
using UnityEngine;
using System.Numerics;

public class Skill_S1001008 : Skill
{
	public static string Name { get { return "凤凰面具"; } }
	
	public override string valueTips {
		get{
			return "当血量为" + 100.T() + "%时，" + hurtElement.E + "伤害提高" + SN(K("fireAttack").value.P(100));
		}
	}
	
	#region 属性处理
	protected override void PropertyHandle ()
	{
		fire = 1;
		K("fireAttack").baseValue = 0.6f * level;
	}
	#endregion
	
	#region 循环处理
	protected override void Loop ()
	{
		// A health ratio of 1 or more counts as full.
		if(BigIntegerUtils.Ratio(role.mainBody.hp, role.mainBody.hpMax) >= 1)
		{
			// The id check stops the buff being added again on every Loop call.
			if(!role.buffController.HasBuff(id))
			{
				Buff buff = new Buff(this, 1);
				buff.id = id;
				buff.SetProperty("fireAttack", K("fireAttack").value);
				role.buffController.AddBuff(buff);
			}
		}else
		{
			role.buffController.RemoveBuff(id);
		}
	}
	#endregion
}
