/*
 * While the main body's health ratio is below 0.2 × level, Loop keeps a criticalChance buff of 1
 * under the skill's id. Loop removes the buff once health is back at or above that fraction.
 */
using UnityEngine;

public class Skill_S1001005 : Skill
{
	public static string Name { get { return "黄金羽毛"; } }
	
	public override string valueTips {
		get{
			return "当生命值低于" + SN(K("life").value.P(100)) + "时，所有攻击必定暴击";
		}
	}
	
	#region 属性处理
	protected override void PropertyHandle ()
	{
		// At level 1 the threshold is 20%. At level 5 it is 1.0, so any health below full
		// qualifies.
		K("life").baseValue = 0.2f * level;
		K("criticalChance").baseValue = 1;
	}
	#endregion
	
	#region 循环处理
	protected override void Loop ()
	{
		if (BigIntegerUtils.Ratio(role.mainBody.hp, role.mainBody.hpMax) < K("life").value)
		{
			if(!role.buffController.HasBuff(id))
			{
				// The long duration keeps the buff from expiring while it is needed; it leaves
				// through the else branch instead.
				Buff buff = new Buff(this, 9999);
				buff.id = id;
				buff.SetProperty("criticalChance", K("criticalChance").value);
				role.buffController.AddBuff(buff);
			}
		}else
		{
			role.buffController.RemoveBuff(id);
		}
	}
	#endregion
}
