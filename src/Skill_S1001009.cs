/*
 * Sets thunder to 1 and keeps a thunderAttack buff worth 0.6 × level on the role while its main
 * body is at full health. Loop adds the buff under the skill's id when it is absent. Loop removes
 * it once health falls below full.
 */
using UnityEngine;
using System.Numerics;
public class Skill_S1001009 : Skill
{
	public static string Name { get { return "皮卡丘面具"; } }
	
	public override string valueTips {
		get{
			return "当血量为"+100.T()+"%时，"+hurtElement.E+"伤害提高" + SN(K("thunderAttack").value.P(100));
		}
	}
	
	#region 属性处理
	protected override void PropertyHandle ()
	{
		thunder = 1;
		K("thunderAttack").baseValue = 0.6f * level;
	}
	#endregion
	
	#region 循环处理
	protected override void Loop ()
	{
		// Full health means a ratio of 1 or more.
		if(BigIntegerUtils.Ratio(role.mainBody.hp, role.mainBody.hpMax) >= 1)
		{
			// Without the id check, a new buff would be added on each Loop.
			if(!role.buffController.HasBuff(id))
			{
				Buff buff = new Buff(this, 1);
				buff.id = id;
				buff.SetProperty("thunderAttack", K("thunderAttack").value);
				role.buffController.AddBuff(buff);
			}
		}else
		{
			role.buffController.RemoveBuff(id);
		}
	}
	#endregion
}
