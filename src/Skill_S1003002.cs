/*
 * While the main body has any injury shield, keeps an attack buff of 0.5 × level on the role under
 * the skill's id. Loop removes the buff when the shield reaches 0.
 */
using UnityEngine;
using System.Numerics;
public class Skill_S1003002 : Skill
{
	
	public static string Name { get { return "胜利的旗帜"; } }
	
	public override string valueTips {
		get{
			return "当小鸡有免伤时，"+hurtElement.E+"伤害提高" + SN(K("Attack").value.P (100));
		}
	}
	
	#region 属性处理
	protected override void PropertyHandle ()
	{
		K("Attack").baseValue = 0.5f * level;
	}
	#endregion

	#region 循环处理
	protected override void Loop ()
	{
		if(role.mainBody.injuryShield > 0)
		{
			if (!role.buffController.HasBuff(id))
			{
				// The long duration means the buff leaves through the else branch rather than by
				// expiring.
				Buff buff = new Buff(this, 9999);
				buff.id = id;
				buff.SetProperty("attack", K("Attack").value, true);
				role.buffController.AddBuff(buff);
			}
		}else
		{
			role.buffController.RemoveBuff(id);
		}
	}
	#endregion
}
