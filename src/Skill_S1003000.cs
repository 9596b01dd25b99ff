/*
 * Used automatically whenever it is ready (every 3 seconds by the Cooldown entry), giving the main
 * body one layer of injury shield.
 */
using UnityEngine;
using System.Numerics;
public class Skill_S1003000 : Skill
{

	public static string Name { get { return "卡通盾牌"; } }

	public override string valueTips {
		get{
			return "每" + SN(K("Cooldown").value) + "秒获得" + SN(K("Shield").value) + "层免伤";
		}
	}
	
	#region 属性处理
	protected override void PropertyHandle ()
	{
		autoUse = true;
		K("Shield").baseValue = 1;
		K("Cooldown").baseValue = 3;
	}
	#endregion

	#region 使用处理
	protected override void UseHandle ()
	{
		// The Shield value is cast to int, so any fraction is dropped.
		role.mainBody.AddInjuryShield ((int)K("Shield").value);
	}
	#endregion
}
