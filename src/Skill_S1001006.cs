/*
 * Loop rebuilds an attackSpeed buff on every call, so its value follows the main body's health.
 */
using UnityEngine;

public class Skill_S1001006 : Skill
{
	public static string Name { get { return "巨魔雕像"; } }
	
	public override string valueTips {
		get{
			return "生命值越低攻击速度越快";
		}
	}
	
	#region 属性处理
	protected override void PropertyHandle ()
	{
		K("life").baseValue = 0.2f;
		K("criticalChance").baseValue = 1;
	}
	#endregion
	
	#region 循环处理
	protected override void Loop ()
	{
		// The old buff is removed first so the new value replaces it rather than being skipped by
		// the id.
		if(role.buffController.HasBuff(id))
		{
			role.buffController.RemoveBuff(id);
		}
		{
			Buff buff = new Buff(this, 1);
			buff.id = id;
			// At 30% health this adds 1 - 0.3 = 0.7 attack speed with the true flag; at full
			// health it adds 0.
			buff.SetProperty("attackSpeed", 1 - BigIntegerUtils.Ratio(role.mainBody.hp, role.mainBody.hpMax), true);
			role.buffController.AddBuff(buff);
		}
	}
	#endregion
}
