/*
 * While the role's mp divided by mpMax is above 0.8, Loop keeps one attack buff on the role under
 * the skill's id. The buff is worth 0.5 × level and lasts 3 seconds. Loop removes the buff once
 * the mp ratio falls back.
 */
using UnityEngine;
using System.Numerics;
public class Skill_S1001003 : Skill
{
	public static string Name { get { return "魔法容器"; } }
	
	public override string valueTips {
		get{
			return "当魔法值高于" + SN(K("mp").value.P(100)) + "时，攻击力提升" + SN(K("Rate").value.P(100));
		}
	}
	
	#region 属性处理
	protected override void PropertyHandle ()
	{
		K("mp").baseValue = 0.8f;
		K("Rate").baseValue = level * 0.5f;
		K("Time").baseValue = 3;
	}
	#endregion
	
	#region 循环处理
	protected override void Loop ()
	{
		// The comparison is strict, so being at exactly 80% does not trigger the buff.
		if (role.mp / role.mpMax > K("mp").value)
		{
			if (!role.buffController.HasBuff(id))
			{
				Buff buff = new Buff(this, K("Time").value);
				buff.id = id;
				// At level 2 this adds 1.0 to attack, with the true flag.
				buff.SetProperty("attack", K("Rate").value, true);
				role.buffController.AddBuff(buff);
			}
		}else
		{
			role.buffController.RemoveBuff(id);
		}
	}
	#endregion
}
